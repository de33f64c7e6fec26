/*
 * A screen wipe that scales this object between zero and escalaGrande over tiempo seconds, and can
 * load a scene once it is fully grown.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Futbol {
public class Transition : MonoBehaviour
{
    public const string mainScene="Main Scene";
    public float tiempo=0.5f;
    public Vector3 escalaGrande=new Vector3(40f,40f,1f);

    public void FirstTimeTransition(){
        transform.localScale=escalaGrande;
        StartCoroutine(Escalar(Vector3.zero));
    }
    public void TransitionToBig(){
        StartCoroutine(Escalar(escalaGrande));
    }
    public void TransitionToBigThenToZero(){
        StartCoroutine(BigThenZero());
    }
    public void TransitionToGoFutbolScene(){
        StartCoroutine(GoToScene("Futbol Scene"));
    }
    public void TransitionToGoMainScene(){
        StartCoroutine(GoToScene(mainScene));
    }

    IEnumerator BigThenZero(){
        // Growing runs as its own coroutine while this one waits the same tiempo, so shrinking
        // starts just as growing ends.
        TransitionToBig();
        yield return new WaitForSeconds(tiempo);
        StartCoroutine(Escalar(Vector3.zero));
    }

    IEnumerator GoToScene(string _scene){
        TransitionToBig();
        // The scene loads only once the wipe covers the screen.
        yield return new WaitForSeconds(tiempo);
        SceneManager.LoadScene(_scene);
    }

    IEnumerator Escalar(Vector3 _escala){
        // Hands back the Interpolar enumerator for StartCoroutine to drive, and reads the starting
        // scale at the moment Escalar is called.
        return Animacion.Interpolar(transform.localScale,_escala,tiempo,escala=>transform.localScale=escala);
    }
}
}
