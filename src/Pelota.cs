using System.Collections;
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
        StartCoroutine(MoveBall(_position));
    }

    IEnumerator MoveBall(Vector3 _position){
        Vector3 from=transform.position;
        for(float t=0;t<tiempoAnimacion;t+=Time.deltaTime){
            transform.position=Vector3.Lerp(from,_position,t/tiempoAnimacion);
            yield return null;
        }
        transform.position=_position;
    }

    public void RestartPelota(){
        StopAllCoroutines();
        transform.position=iniPosition;
    }
}
}
