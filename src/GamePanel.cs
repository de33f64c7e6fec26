/*
 * Drives each round on screen. In answers mode it shows a question from BDPreguntas, puts the
 * correct option on a random button and the rest in order on the others. When a button is clicked
 * it animates the ball and keeper, scores through Puntuation, and after a delay asks
 * GameController to switch turn; a correct answer leads to bonus mode. In bonus mode the ball
 * button steps through three clicks: end power movement, end direction movement, then shoot. The
 * timer can cut this short. Both paths end in ExitBonus, which scores the sight's bonus and hands
 * back to SwitchTurn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using System;

namespace Futbol {

public class GamePanel : MonoBehaviour
{
    public GameController gameController;
    public Puntuation puntuation;
    public Timer timer;
    public BonusController bonusController;
    public GameObject preguntaPanel;
    private Pregunta pregunta;

    public TextMeshProUGUI titleTMP;
    public Transform answerBtnsContainer;
    public List<ButtonActions> buttonAnswers;
    public Pelota pelota;

    public Portero portero;
    public Mirilla mirilla;

    private int correctIndex;

    [Header("Goal Texts")]
    public GameObject goalAnimation;
    public GameObject paradaAnimation;



    public void EnablePortero(bool _enable){

        portero.gameObject.SetActive(_enable);
    }

public void ConfigButtonAnswers(){
         buttonAnswers=new List<ButtonActions>();
        foreach (Transform button in answerBtnsContainer)
        {
            ButtonActions buttonAns;
            // The assignment inside the if relies on Unity's object-to-bool test, so children
            // without ButtonActions are skipped. List order follows child order and is the index
            // buttons report back.
            if(buttonAns=button.GetComponent<ButtonActions>()){
                buttonAnswers.Add(buttonAns);
                buttonAns.SetGamePanel(this);
            }
        }
    }
    public void ConfigMirilla(){
        
        mirilla.SaveIniPosition();
    }



    public void SetAnswersMode(){
       
        timer.DisableTime();
        preguntaPanel.SetActive(true);

        mirilla.EnableMirilla(false,true);
        portero.gameObject.SetActive(true);
        pregunta=BDPreguntas.GetPregunta(Puntuation.totalTiradas);
        ConfigPregunta();

       

        foreach (var button in buttonAnswers)
        {
            button.gameObject.SetActive(true);
        }
       
    
        // Buttons become clickable two seconds after the question appears.
        StartCoroutine(EnablePlayerButtonsCoroutine(true,2f));
        ConfigPlayerOptions();
    }

    private void ConfigPregunta(){
        titleTMP.text=pregunta.title+"\n<size=150%>"+pregunta.text;
    }

    /// <summary>
    /// options[0] is always the right answer and goes to a random button; the other buttons, in
    /// list order, take options[1], options[2] and so on. With four buttons, correctIndex 2 and
    /// four options, buttons 0, 1 and 3 get options 1, 2 and 3. If the options run out first, the
    /// method returns and the remaining buttons keep the text they had.
    /// </summary>
    public void ConfigPlayerOptions(){//position
        string text=pregunta.options[0].text;
        correctIndex=UnityEngine.Random.Range(0,buttonAnswers.Count);
        buttonAnswers[correctIndex].SetPregunta(text,correctIndex,true);

        Debug.Log(text);
        int answersIndex=0;
        foreach (var button in buttonAnswers)
        {
            if(buttonAnswers.IndexOf(button)!=correctIndex){answersIndex++;}
           
            if(answersIndex>=pregunta.options.Count){return;}//si llegamos al finan de la lista de preguntas salimos
            text=pregunta.options[answersIndex].text;
            if(buttonAnswers.IndexOf(button)!=correctIndex){
                button.SetPregunta(text,buttonAnswers.IndexOf(button));
            }
       }
        

    }



    public void ExecutePlayTurnPregunta(int _indexButtonAnswer){
       EnablePlayerButtons(false,0);

       bool isCorrect=buttonAnswers[_indexButtonAnswer].IsCorrect();
        
       // The keeper moves to the clicked button's position, but the ball's target always comes
       // from the correct button.
       Vector3 porteroPositionToMove=buttonAnswers[_indexButtonAnswer].transform.position;
       Vector3 ballPositionToMove=buttonAnswers[correctIndex].GetBallPositionToMove();

       StartCoroutine(puntuation.IncGoal(isCorrect,mirilla.GetPositionMirilla(),0.5f));
        if(!isCorrect){
            StartCoroutine(puntuation.IncPoints(0f,null,0.5f));
        }
       
        pelota.AnimeBall(ballPositionToMove,isCorrect);
        portero.AnimePortero(_indexButtonAnswer,isCorrect,porteroPositionToMove); 
        
       // isCorrect becomes the bonus-mode flag for SwitchTurn, so only a correct answer leads to
       // the bonus round.
       StartCoroutine(WaitToChangeTurn(3f,isCorrect));
       
    }
     public IEnumerator EnablePlayerButtonsCoroutine(bool enabled,float _time){
        yield return new WaitForSeconds(_time);
        EnablePlayerButtons(enabled,_time);

    }

    private void EnablePlayerButtons(bool enabled,float _time){
        foreach (var button in buttonAnswers)
        {
            button.EnableButton(enabled);
        }
    }



    IEnumerator WaitToChangeTurn(float _time,bool _loadBonus){
        yield return new WaitForSeconds(_time);
        gameController.BothTransitions();
        // SwitchTurn runs 0.05 seconds after the transition starts. The correct button's color,
        // the ball and the keeper are reset only after it.
        yield return new WaitForSeconds(0.05f);
        gameController.SwitchTurn(_loadBonus);
        buttonAnswers[correctIndex].RestartColor();
        pelota.RestartPelota();
        portero.ResetPorteroAnimation();
        
    }
    
    
//----------------------------------BONUS MODE----------------------------------------------
    public void SetBonusMode(){
        
       
        mirilla.ShowMirilla(true);
        preguntaPanel.SetActive(false);
        timer.EnableTime();
        timer.StartTimer();
        portero.gameObject.SetActive(false);
        
        foreach (var button in buttonAnswers)
        {
            button.gameObject.SetActive(false);
        }


        //configuracion para enviar pelota bonus
        pelota.GetPelotaButton().onClick.RemoveAllListeners();
        // The ball button is rebound at each stage. This first listener ends the power movement;
        // StopFuerzaMovement swaps it for the direction stop, which in turn swaps in the shot.
        pelota.GetPelotaButton().onClick.AddListener(() =>  StopFuerzaMovement());//setGameEvent
      
        
        //delay movimiento mirilla fuerza
        StartCoroutine(EnablePelotaButton(2f));

        bonusController.ConfigButtonBonus();
         

        mirilla.EnableMirilla(true,true);
        mirilla.RestartIniPosition();
        mirilla.RestartArrowValues();
        mirilla.StartMovementFuerza();
        
        
    }

     IEnumerator EnablePelotaButton(float _time){
        yield return new WaitForSeconds(_time);
         pelota.EnablePelota();

    }
    
    public void StopFuerzaMovement(){
        StartCoroutine(mirilla.StartDirectionMovement());
        pelota.GetPelotaButton().onClick.RemoveAllListeners();
        pelota.GetPelotaButton().onClick.AddListener(() =>  StopDirectionMovement(true));
    }
    

    public void OnTimeIsOut(){
        //si occurre el tiempo se envia la pelota en la posicion actual

        mirilla.StopMovement();
        pelota.AnimeBall(mirilla.GetPositionMirilla(),false);// tiempo se termino pelota no se mueve
        ExitBonus();
         
    }
    
    public void StopDirectionMovement(bool _onTime){
        mirilla.StopMovement();
        
        pelota.GetPelotaButton().onClick.RemoveAllListeners();
        // The third click shoots at the sight's current position and ends the bonus round.
        pelota.GetPelotaButton().onClick.AddListener(() =>  pelota.AnimeBall(mirilla.GetPositionMirilla(),false));//setGameEvent
        pelota.GetPelotaButton().onClick.AddListener(() =>  ExitBonus());
    }

    private void ExitBonus(){
         mirilla.ShowMirilla(false);
         mirilla.EnableMirilla(false,false);
        timer.StopTimer();
        pelota.DisablePelota();
        // The bonus value and labels are read from the sight before StopBonusActions and
        // RemoveCurrentBonus run.
        float bonus=mirilla.GetBonus();
        List<GameObject> bonusTMPs=mirilla.GetBonusTMPs();

       bonusController.StopBonusActions();
       

        StartCoroutine(puntuation.IncPoints(bonus,bonusTMPs,0.5f));

        // Passing false returns to answers mode after four seconds, or to the end board if the
        // game is over.
        StartCoroutine(WaitToChangeTurn(4f,false));
        bonusController.RemoveCurrentBonus(4);
    }

    //EndGamePanel
    public void OnEndGame(){
        EnablePortero(false);
        mirilla.EnableMirilla(false,true);
        
        foreach (var button in buttonAnswers)
        {
            button.gameObject.SetActive(false);
        }
         puntuation.SaveProgress();
        puntuation.ShowTableroEndGame();

    }
}
}
