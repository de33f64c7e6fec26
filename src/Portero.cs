using System.Collections;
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
        StartCoroutine(Estirada(_position));
    }

    IEnumerator Estirada(Vector3 _position){
        Vector3 from=transform.position;
        for(float t=0;t<tiempoEstirada;t+=Time.deltaTime){
            transform.position=Vector3.Lerp(from,_position,t/tiempoEstirada);
            yield return null;
        }
        transform.position=_position;
    }

    public void ResetPorteroAnimation(){
        StopAllCoroutines();
        GetComponent<Animator>().SetBool("parada",false);
        transform.position=iniPosition;
    }
}
}
