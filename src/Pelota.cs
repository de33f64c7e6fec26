/*
 * A ball on a button that saves its start in Awake, flies to a point over tiempoAnimacion seconds,
 * and switches whether its button can be pressed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Futbol {
public class Pelota : MonoBehaviour
{
    public float tiempoAnimacion=0.5f;
    private Vector3 iniPosition;

    private void Awake() {
        iniPosition=transform.position;
    }

    public Button GetPelotaButton(){
        return GetComponent<Button>();
    }
    public void EnablePelota(){
        GetComponent<Button>().interactable=true;
    }
    public void DisablePelota(){
        GetComponent<Button>().interactable=false;
    }

    public void AnimeBall(Vector3 _position,bool _isGoal){
        StartCoroutine(Animacion.Interpolar(transform.position,_position,tiempoAnimacion,position=>transform.position=position));
    }

    /// <summary>
    /// Stops any flight first so it cannot pull the ball off its start again.
    /// </summary>
    public void RestartPelota(){
        StopAllCoroutines();
        transform.position=iniPosition;
    }
}
}
