/*
 * Runs the match scene. On Start it picks the goalkeeper animator from the chosen genre, loads the
 * questions, prepares the panel and aiming sight, and enters the first turn. Static fields carry
 * settings from the menu across the scene load (level, genre, bonus screen and tester flag), so
 * they must be set before this scene starts. SwitchTurn is the hub GamePanel calls after each
 * round. A true argument enters bonus mode; otherwise it opens another question, or hands off to
 * the end board when Puntuation reports the game over with no extra bonus left.
 */
using UnityEngine;
using TMPro;


namespace Futbol {

public class GameController : MonoBehaviour {
    public TextMeshProUGUI versionTMP;
    private string version="03/07/25.13:00";

    /// <summary>
    /// When true, the game starts straight in bonus mode, and SetBonusMode keeps the pantallaBonus
    /// chosen in the menu instead of deriving one from the goal count.
    /// </summary>
    public static bool  testerBonus=false;

    /// <summary>
    /// Set by the menu before loading. It drives the sight's alpha in Start and the number part of
    /// the bonus screen.
    /// </summary>
    public static int levelLoaded=2;
    public static int difficult= 3;
    private static bool isApiConnected = false;

    public static PantallaBonus pantallaBonus;
    public PantallaBonus publicPantallaBonus;

    public static Genre genre;

    public GamePanel gamePanel;
    public BonusController bonusController;
    public Mirilla mirilla;
    public Portero portero;

    public RuntimeAnimatorController animatorFemale;
    public RuntimeAnimatorController animatorMale;

    public Transition transition;


    public enum PantallaBonus{A1,B1,C1,D1,E1,F1,A2,B2,C2,D2,E2,F2,
                                        A3,B3,C3,D3,E3,F3,A4,B4,C4,D4,E4,F4,
                                        A5,B5,C5,D5,E5,F5,A6,B6,C6,D6,E6,F6,
                                        A7,B7,C7,D7,E7,F7,A8,B8,C8,D8,E8,F8}
    public enum Genre{Male,Female}
    private void Start() {
        versionTMP.text=version;
        ConfigPortero();

        BDPreguntas.LoadPreguntas();
        gamePanel.EnablePortero(true);
        // Buttons must be collected before SwitchTurn, since answers mode fills and enables them.
        // The sight's starting position is saved here so later bonus rounds can restore it.
        gamePanel.ConfigButtonAnswers();
        gamePanel.ConfigMirilla();
        transition.FirstTimeTransition();
       
        if(testerBonus){
        Puntuation.SetUltimaTirada();
        SwitchTurn(true);
        }
            else
        SwitchTurn(false);
        
        // Levels 1 to 4 give a sight alpha of 0.75, 0.5, 0.25 and 0; any other level makes no
        // call.
        if(levelLoaded==1){
            mirilla.ShowAlphaMirilla(0.75f);
        }
        else 
        if(levelLoaded==2){
            mirilla.ShowAlphaMirilla(0.50f);
        }
        else
        if(levelLoaded==3){
            mirilla.ShowAlphaMirilla(0.25f);
        }
        else
        if(levelLoaded==4){
            mirilla.ShowAlphaMirilla(0f);
        }
        
        
        
    }
    public static void ConnectApi(){
        isApiConnected=true;
    }
    public  static bool IsApiConnected(){
        return isApiConnected;
    }

    private void ConfigPortero(){
        // genre is Male when the menu never set it, since Male is the enum's first value.
        switch(genre){

            case Genre.Male:
                portero.SetControllerAnimator(animatorMale);
                break;
            case Genre.Female:
                portero.SetControllerAnimator(animatorFemale);
            
            break;

        }
    }
    public void BothTransitions(){
        transition.TransitionToBigThenToZero();
    }


    public void SwitchTurn(bool _bonusMode){
        if(_bonusMode){
            SetBonusMode();
        }
        else{
        // An answers round still runs after the game has ended if Puntuation allows an extra
        // bonus.
        if(!Puntuation.IsEndedGame() || Puntuation.CanExtraBonus()){
            SetAnswersMode();
        }
            else {
                gamePanel.OnEndGame();
            }
        }
    }

    public void SetAnswersMode(){
        gamePanel.SetAnswersMode();

    }
    public void SetBonusMode(){
        if(!testerBonus)
        {
           // The goal count picks the letter (1 to 6 give A to F) and the level picks the number,
           // so 3 goals on level 2 give C2. Level 1 with one goal gives A5. Any other goal count
           // falls back to the one-goal choice, and a level outside 1 to 4 leaves the previous
           // screen in place.
           switch(Puntuation.totalGoals){
            
            
            case 1:
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.A5;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.A2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.A3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.A4;
            break;
            case 2:
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.B1;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.B2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.B3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.B4;
                break;
            case 3:
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.C1;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.C2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.C3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.C4;
                break;
            case 4:
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.D1;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.D2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.D3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.D4;
            break;
            case 5:
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.E1;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.E2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.E3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.E4;
                 break;
            case 6:
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.F1;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.F2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.F3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.F4;
             break;
            default :
                if(levelLoaded==1)
                pantallaBonus=PantallaBonus.A5;
                else if(levelLoaded==2)
                pantallaBonus=PantallaBonus.A2;
                else if(levelLoaded==3)
                pantallaBonus=PantallaBonus.A3;
                else if(levelLoaded==4)
                pantallaBonus=PantallaBonus.A4;
                break;
        }
        }
        // GamePanel.SetBonusMode runs in every case, tester or not, once pantallaBonus is settled.
        gamePanel.SetBonusMode();
    }

    public void RestartGame(){
        
        transition.TransitionToGoFutbolScene();
    }
    public void GoToMenuScene(){
        transition.TransitionToGoMainScene();
       
    }


}
}
