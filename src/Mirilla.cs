/*
 * Aiming reticle that moves in two phases. FuerzaMovement bobs it up from the saved start by as
 * much as alturaMaxima, then StartDirectionMovement swings it sideways around wherever it stopped.
 * The start has to be saved before force begins, and StopMovement ends both phases. GetBonus then
 * totals the bonuses visible under its collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Futbol {
public class Mirilla : MonoBehaviour
{
    public Puntuation puntuation;
    public BonusController bonusController;
    public SpriteRenderer spriteMirilla;
    public Collider2D colider;

    public float alturaMaxima=3.2f;
    public float anchoMaximo=3.5f;
    public float velocidadFuerza=0.5f;
    public float velocidadDireccion=1.5f;

    private Vector3 iniPosition;
    private float fuerza;
    private float direccion;
    private bool moviendoFuerza=false;
    private bool moviendoDireccion=false;

    private BonusVisibilityChecker visibilityChecker;
    private List<GameObject> bonusTMPs=new List<GameObject>();

    private void Awake() {
        // Only colliders on the Obstruction layer count, the layer the bonus templates are put on.
        visibilityChecker=new BonusVisibilityChecker(LayerMask.GetMask("Obstruction"));
    }

    public void SaveIniPosition(){
        iniPosition=transform.position;
    }
    public void RestartIniPosition(){
        transform.position=iniPosition;
    }
    public void RestartArrowValues(){
        fuerza=0;
        direccion=0;
    }

    //_colider: tambien el colider, que GetBonus necesita despues de disparar
    public void EnableMirilla(bool _enable,bool _colider){
        enabled=_enable;
        if(_colider)
            colider.enabled=_enable;
    }
    public void ShowMirilla(bool _show){
        spriteMirilla.enabled=_show;
    }
    public void ShowAlphaMirilla(float _alpha){
        Color color=spriteMirilla.color;
        color.a=_alpha;
        spriteMirilla.color=color;
    }

    public void StartMovementFuerza(){
        moviendoFuerza=true;
        StartCoroutine(FuerzaMovement());
    }

    IEnumerator FuerzaMovement(){
        // Ends when the flag clears or when the script is disabled, so EnableMirilla(false) also
        // stops the motion.
        while(moviendoFuerza && enabled){
            fuerza+=Time.deltaTime*velocidadFuerza;
            // At velocidadFuerza 0.5, fuerza reaches 1 after 2 s at full height; at fuerza 1.5
            // PingPong gives 0.5, so the reticle is 1.6 above the start.
            transform.position=iniPosition+Vector3.up*Mathf.PingPong(fuerza,1f)*alturaMaxima;
            yield return null;
        }
    }

    public IEnumerator StartDirectionMovement(){
        // Clearing moviendoFuerza ends FuerzaMovement at its next step; direccion is not reset
        // here, only by RestartArrowValues.
        moviendoFuerza=false;
        moviendoDireccion=true;
        Vector3 position=transform.position;
        while(moviendoDireccion && enabled){
            direccion+=Time.deltaTime*velocidadDireccion;
            // Swings anchoMaximo to each side of where force stopped, one full sweep every 2π/1.5
            // ≈ 4.2 s.
            transform.position=position+Vector3.right*Mathf.Sin(direccion)*anchoMaximo;
            yield return null;
        }
    }

    public void StopMovement(){
        moviendoFuerza=false;
        moviendoDireccion=false;
    }

    public Vector3 GetPositionMirilla(){
        return transform.position;
    }

    //puntos de los bonus visibles bajo la mirilla; los multiplicadores actuan sobre los puntos del jugador
    public float GetBonus(){
        // A new list on every call, so GetBonusTMPs only ever holds the labels from the latest
        // shot.
        bonusTMPs=new List<GameObject>();
        float puntos=puntuation.puntos;
        // Only bonuses parented under BonusController are checked, in child order.
        foreach (Transform child in bonusController.transform)
        {
            Bonus bonus=child.GetComponent<Bonus>();
            if(bonus && visibilityChecker.IsBonusVisible(colider,bonus.GetComponent<Collider2D>())){
                // Order matters when multipliers mix with points: from 10, adding 5 and then
                // doubling gains 20, but doubling and then adding 5 gains 15.
                puntos=bonus.ApplyBonus(puntos);
                bonusTMPs.Add(bonus.puntosTMP.gameObject);
            }
        }
        // Returns only the gain, not the new total.
        return puntos-puntuation.puntos;
    }

    public List<GameObject> GetBonusTMPs(){
        return bonusTMPs;
    }

    private void OnDrawGizmos() {
        visibilityChecker.DrawDebugGizmos();
    }
}
}
