using System.Collections;
using UnityEngine;

namespace Futbol {
public static class Animacion
{
    //lleva un valor de _from a _to en _time segundos, un paso por frame
    public static IEnumerator Interpolar(Vector3 _from,Vector3 _to,float _time,System.Action<Vector3> _set){
        for(float t=0;t<_time;t+=Time.deltaTime){
            _set(Vector3.Lerp(_from,_to,t/_time));
            yield return null;
        }
        _set(_to);
    }
}
}
