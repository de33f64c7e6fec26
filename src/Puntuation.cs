/*
 * Keeps the score. Shot and goal counts are static and reset each time this object Awakes, while
 * points belong to the instance. IncGoal and IncPoints are coroutines that apply after a delay and
 * then show their labels. At the end the grade and points are stored under the loaded level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

namespace Futbol {
public class Puntuation : MonoBehaviour
{
    public const int tiradasPorJuego=5;
    public static int totalTiradas=0;
    public static int totalGoals=0;
    public float puntos=0;

    public GamePanel gamePanel;
    public TextMeshProUGUI golesTMP;
    public TextMeshProUGUI puntosTMP;
    public GameObject tableroEndGame;
    public TextMeshProUGUI tableroTMP;

    private void Awake() {//cada carga de la escena es un juego nuevo
        totalTiradas=0;
        totalGoals=0;
    }

    public static void SetUltimaTirada(){
        // Jumps straight to the shot limit so IsEndedGame becomes true.
        totalTiradas=tiradasPorJuego;
    }
    public static bool IsEndedGame(){
        return totalTiradas>=tiradasPorJuego;
    }
    //un juego perfecto gana una tirada mas
    public static bool CanExtraBonus(){
        // Five goals from five shots gives true, but one more shot makes it 6 against 5, so it can
        // hold only once.
        return totalTiradas==tiradasPorJuego && totalGoals==totalTiradas;
    }

    public IEnumerator IncGoal(bool _isGoal,Vector3 _position,float _wait){
        yield return new WaitForSeconds(_wait);
        totalTiradas++;
        if(_isGoal)
            totalGoals++;
        golesTMP.text=totalGoals+"/"+totalTiradas;

        GameObject goalText=_isGoal?gamePanel.goalAnimation:gamePanel.paradaAnimation;
        goalText.transform.position=_position;
        goalText.SetActive(true);
        yield return new WaitForSeconds(2f);
        goalText.SetActive(false);
    }

    public IEnumerator IncPoints(float _bonus,List<GameObject> _bonusTMPs,float _wait){
        yield return new WaitForSeconds(_wait);
        puntos+=_bonus;
        puntosTMP.text=puntos.ToString();
        // A null list adds the points without showing any labels.
        if(_bonusTMPs!=null)
            foreach (var bonusTMP in _bonusTMPs)
                bonusTMP.SetActive(true);
    }

    public float GetNota(){
        // A grade out of 10: 3 goals from 5 shots gives 6.
        return totalGoals*10f/totalTiradas;
    }

    public void SaveProgress(){
        // Saved under keys such as Nota2 and Puntos2 for level 2.
        PlayerPrefs.SetFloat("Nota"+GameController.levelLoaded,GetNota());
        PlayerPrefs.SetFloat("Puntos"+GameController.levelLoaded,puntos);
        PlayerPrefs.Save();
    }

    public void ShowTableroEndGame(){
        tableroTMP.text="Goles: "+totalGoals+"/"+totalTiradas+"\nPuntos: "+puntos+"\nNota: "+GetNota();
        tableroEndGame.SetActive(true);
    }
}
}
