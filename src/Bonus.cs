/*
 * A scoring target that may stand still, travel a path, pulse between two scales, or do both, and
 * that adds points or multiplies the player's score. The Config overloads place it and start the
 * MovePath and Pulse coroutines. Pulse updates faseEscala every frame, which picks which of two
 * point values counts and redraws the label. StopActions ends all motion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

namespace Futbol {
public class Bonus : MonoBehaviour
{
    public TextMeshProUGUI puntosTMP;
    public bool isNegativePoints=false;

    private float puntos;
    private float puntosEscala2;
    private bool dosPuntos=false;
    private bool isMultiplier=false;
    private float faseEscala=0;//0 en la primera escala, 1 en la segunda

    public void Config(Transform _position,Vector3 _scale){
        transform.position=_position.position;
        transform.localScale=_scale;
    }

    public void Config(List<Transform> _path,float _time,Vector3 _scale){
        Config(_path[0],_scale);
        StartCoroutine(MovePath(_path,_time,false));
    }

    public void Config(Transform _position,Vector3 _scale1,Vector3 _scale2,float _timeScale,bool _closedPath){
        Config(_position,_scale1);
        StartCoroutine(Pulse(_scale1,_scale2,_timeScale));
    }

    public void Config(List<Transform> _path,float _time,Vector3 _scale1,Vector3 _scale2,float _timeScale,bool _closedPath){
        Config(_path[0],_scale1);
        StartCoroutine(MovePath(_path,_time,_closedPath));
        StartCoroutine(Pulse(_scale1,_scale2,_timeScale));
    }

    public void SetBonusPoints(int _points){
        puntos=_points;
        isNegativePoints=_points<0;
        ShowPoints();
    }

    /// <summary>
    /// isNegativePoints follows only the first value, since SetBonusPoints sees just _points.
    /// </summary>
    public void SetBonusPoints(int _points,int _pointsScale2){
        puntosEscala2=_pointsScale2;
        dosPuntos=true;
        SetBonusPoints(_points);
    }

    public void SetBonusMultiplier(float _multiplier){
        puntos=_multiplier;
        isMultiplier=true;
        ShowPoints();
    }

    //suma sus puntos o multiplica los que ya tiene el jugador
    public float ApplyBonus(float _points){
        // A multiplier of 2 turns 30 into 60, while a bonus worth 10 turns 30 into 40.
        return isMultiplier?_points*puntos:_points+GetPoints();
    }

    public void StopActions(){
        StopAllCoroutines();
    }

    private float GetPoints(){
        // The second value counts once the pulse is past halfway, nearer to the second scale.
        return dosPuntos && faseEscala>0.5f?puntosEscala2:puntos;
    }

    private void ShowPoints(){
        puntosTMP.text=isMultiplier?"x"+puntos:GetPoints().ToString();
    }

    //recorre el camino de ida y vuelta, o en circulo si es cerrado; _time es lo que tarda del primer punto al ultimo
    IEnumerator MovePath(List<Transform> _path,float _time,bool _closedPath){
        List<Vector3> points=new List<Vector3>();
        foreach (var position in _path)
            points.Add(position.position);
        // An open path adds the inner points in reverse so the bonus comes back: A,B,C becomes
        // A,B,C,B, and the modulo then wraps C,B back to A.
        if(!_closedPath)
            for(int i=_path.Count-2;i>0;i--)
                points.Add(_path[i].position);

        // For three points and _time 2, an open path gives 2/2 = 1 s per segment and a closed one
        // gives 2/3 s; the loop never ends on its own, only StopActions stops it.
        float timeTramo=_time/(_closedPath?_path.Count:_path.Count-1);
        for(int tramo=0;;tramo=(tramo+1)%points.Count){
            for(float t=0;t<timeTramo;t+=Time.deltaTime){
                transform.position=Vector3.Lerp(points[tramo],points[(tramo+1)%points.Count],t/timeTramo);
                yield return null;
            }
        }
    }

    IEnumerator Pulse(Vector3 _scale1,Vector3 _scale2,float _time){
        for(float t=0;;t+=Time.deltaTime){
            // Goes from 0 to 1 in _time seconds and back again, so one full pulse takes 2*_time.
            faseEscala=Mathf.PingPong(t/_time,1f);
            transform.localScale=Vector3.Lerp(_scale1,_scale2,faseEscala);
            ShowPoints();
            yield return null;
        }
    }
}
}
