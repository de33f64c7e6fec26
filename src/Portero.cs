/*
 * A goalkeeper that saves its start in Awake, sets Animator parameters and slides to a point over
 * tiempoEstirada seconds, and resets both.
 */
using UnityEngine;

namespace Futbol {
public class Portero : MonoBehaviour
{
    public float tiempoEstirada=0.5f;
    private Vector3 iniPosition;

    private void Awake() {
        iniPosition=transform.position;
    }

    public void SetControllerAnimator(RuntimeAnimatorController _controller){
        GetComponent<Animator>().runtimeAnimatorController=_controller;
    }

    //se lanza al punto elegido: para el balon si la respuesta es incorrecta, si no queda batido
    public void AnimePortero(int _index,bool _isCorrect,Vector3 _position){
        Animator animator=GetComponent<Animator>();
        animator.SetInteger("posicion",_index);
        animator.SetBool("parada",!_isCorrect);
        StartCoroutine(Animacion.Interpolar(transform.position,_position,tiempoEstirada,position=>transform.position=position));
    }

    public void ResetPorteroAnimation(){
        // Stops a slide still running so it cannot move the keeper again; posicion keeps its last
        // value.
        StopAllCoroutines();
        GetComponent<Animator>().SetBool("parada",false);
        transform.position=iniPosition;
    }
}
}
