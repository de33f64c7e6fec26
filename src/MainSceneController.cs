/*
 * Menu scene logic. Picking a level opens an info tab whose stars reflect a fixed score per level.
 * Starting a match writes the chosen level, genre and bonus-screen settings into GameController's
 * static fields, then loads the match scene. SetBonusScreen is a tester entry that jumps straight
 * to a specific bonus screen. Because those statics outlive the scene change, the match scene
 * reads them in its Start. ShowInfoLevel must run before LoadScene for the chosen level to apply;
 * otherwise levelToLoad's starting value of 1 is used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Futbol {

public class MainSceneController : MonoBehaviour
{
    /// <summary>
    /// Score thresholds for ShowStars, checked from the highest down so the first one reached wins.
    /// </summary>
    private const float min1Star = 4;
    private const float min2Star = 6;
    private const float min3Star = 8;
    private const float min4Star = 10;
    public GameObject infoTab;
    public List<SpriteRenderer> stars1;
 
    public Transition transition;

    /// <summary>
    /// Starts at 1 and is written into GameController.levelLoaded when a scene load begins.
    /// </summary>
    private int levelToLoad=1;

    private void Start() {
        transition.FirstTimeTransition();
    }

    /// <summary>
    /// This only records the level and shows the tab; nothing loads until LoadScene.
    /// </summary>
    public void ShowInfoLevel(int level){
       
        // Choosing a level clears tester mode, so a normal match derives its bonus screens from
        // the goal count.
        GameController.testerBonus=false;
        levelToLoad=level;
        SetStars(level);
    }


    private void SetStars(int level){
        levelToLoad=level;
        // Each level passes a fixed score: 4.5, 6.5, 8.5 and 10 for levels 1 to 4. Any other level
        // opens the tab without touching the stars.
        if(level==1){
            ShowStars(stars1,4.5f);
        }
         if(level==2){   
            ShowStars(stars1,6.5f);
        }
        if(level==3){
            ShowStars(stars1,8.5f);
        }
        if(level==4){   
            ShowStars(stars1,min4Star);
        }
        infoTab.SetActive(true);
        
    }

    public void CloseInfoLevel(){
        infoTab.SetActive(false);
    }

    /// <summary>
    /// Needs at least four renderers. A score of 10 or more lights all four; 8 to under 10 lights
    /// indices 0 to 2; 6 to under 8 lights indices 1 and 2; 4 to under 6 lights only index 1; below
    /// 4 lights none. So level 2's 6.5 shows indices 1 and 2, and level 1's 4.5 shows index 1
    /// alone.
    /// </summary>
    public void ShowStars(List<SpriteRenderer> _stars,float _nota){
        if(_nota>=min4Star){
            _stars[0].enabled=true;
            _stars[1].enabled=true;
            _stars[2].enabled=true;
            _stars[3].enabled=true;
        }
        else
        if(_nota>=min3Star){
            _stars[0].enabled=true;
            _stars[1].enabled=true;
            _stars[2].enabled=true;
            _stars[3].enabled=false;
        }
        else if(_nota>=min2Star){
            _stars[0].enabled=false;
            _stars[1].enabled=true;
            _stars[2].enabled=true;
            _stars[3].enabled=false;
        }
        else if(_nota>=min1Star){
            _stars[0].enabled=false;
            _stars[1].enabled=true;
            _stars[2].enabled=false;
            _stars[3].enabled=false;
        }
        else{
            _stars[0].enabled=false;
            _stars[1].enabled=false;
            _stars[2].enabled=false;
            _stars[3].enabled=false;
        }
    }

    /// <summary>
    /// Numbers 1 to 48 map to PantallaBonus in declaration order, six letters per number group: 1
    /// gives A1, 7 gives A2, 30 gives F5 and 48 gives F8. Any other number leaves the previous
    /// pantallaBonus unchanged, while testerBonus is still set.
    /// </summary>
    public void SetBonusScreen(int _pantallaBonus){
        GameController.testerBonus=true;
        

         switch(_pantallaBonus){
            case 1:
                GameController.pantallaBonus=GameController.PantallaBonus.A1;
            break;
            case 2:
                GameController.pantallaBonus=GameController.PantallaBonus.B1;
            break;
            case 3:
                 GameController.pantallaBonus=GameController.PantallaBonus.C1;
            break;
            case 4:
                 GameController.pantallaBonus=GameController.PantallaBonus.D1;
            break;
            case 5:
                 GameController.pantallaBonus=GameController.PantallaBonus.E1;
            break;
            case 6:
                GameController.pantallaBonus=GameController.PantallaBonus.F1;
            break;
            case 7:
                GameController.pantallaBonus=GameController.PantallaBonus.A2;
            break;
            case 8:
                GameController.pantallaBonus=GameController.PantallaBonus.B2;
            break;
            case 9:
                 GameController.pantallaBonus=GameController.PantallaBonus.C2;
            break;
            case 10:
                 GameController.pantallaBonus=GameController.PantallaBonus.D2;
            break;
            case 11:
                 GameController.pantallaBonus=GameController.PantallaBonus.E2;
            break;
            case 12:
                GameController.pantallaBonus=GameController.PantallaBonus.F2;
            break;
            case 13:
                GameController.pantallaBonus=GameController.PantallaBonus.A3;
            break;
            case 14:
                GameController.pantallaBonus=GameController.PantallaBonus.B3;
            break;
            case 15:
                 GameController.pantallaBonus=GameController.PantallaBonus.C3;
            break;
            case 16:
                 GameController.pantallaBonus=GameController.PantallaBonus.D3;
            break;
            case 17:
                 GameController.pantallaBonus=GameController.PantallaBonus.E3;
            break;
            case 18:
                GameController.pantallaBonus=GameController.PantallaBonus.F3;
            break;
            case 19:
                GameController.pantallaBonus=GameController.PantallaBonus.A4;
            break;
            case 20:
                GameController.pantallaBonus=GameController.PantallaBonus.B4;
            break;
            case 21:
                 GameController.pantallaBonus=GameController.PantallaBonus.C4;
            break;
            case 22:
                 GameController.pantallaBonus=GameController.PantallaBonus.D4;
            break;
            case 23:
                 GameController.pantallaBonus=GameController.PantallaBonus.E4;
            break;
            case 24:
                GameController.pantallaBonus=GameController.PantallaBonus.F4;
            break;
            case 25:
                GameController.pantallaBonus=GameController.PantallaBonus.A5;
            break;
            case 26:
                GameController.pantallaBonus=GameController.PantallaBonus.B5;
            break;
            case 27:
                GameController.pantallaBonus=GameController.PantallaBonus.C5;
            break;
            case 28:
                GameController.pantallaBonus=GameController.PantallaBonus.D5;
            break;
            case 29:
                 GameController.pantallaBonus=GameController.PantallaBonus.E5;
            break;
            case 30:
                GameController.pantallaBonus=GameController.PantallaBonus.F5;
                break;
            case 31:
                GameController.pantallaBonus=GameController.PantallaBonus.A6;
            break;
            case 32:
                GameController.pantallaBonus=GameController.PantallaBonus.B6;
            break;
            case 33:
                 GameController.pantallaBonus=GameController.PantallaBonus.C6;
            break;
            case 34:
                 GameController.pantallaBonus=GameController.PantallaBonus.D6;
            break;
            case 35:
                GameController.pantallaBonus=GameController.PantallaBonus.E6;
            break;
            case 36:
                GameController.pantallaBonus=GameController.PantallaBonus.F6;
            break;
            case 37:
                GameController.pantallaBonus=GameController.PantallaBonus.A7;
            break;
            case 38:
                GameController.pantallaBonus=GameController.PantallaBonus.B7;
            break;
            case 39:
                 GameController.pantallaBonus=GameController.PantallaBonus.C7;
            break;
            case 40:
                 GameController.pantallaBonus=GameController.PantallaBonus.D7;
            break;
            case 41:
                 GameController.pantallaBonus=GameController.PantallaBonus.E7;
            break;
            case 42:
                GameController.pantallaBonus=GameController.PantallaBonus.F7;
            break;
            case 43:
                GameController.pantallaBonus=GameController.PantallaBonus.A8;
            break;
            case 44:
                GameController.pantallaBonus=GameController.PantallaBonus.B8;
            break;
            case 45:
                 GameController.pantallaBonus=GameController.PantallaBonus.C8;
            break;
            case 46:
                 GameController.pantallaBonus=GameController.PantallaBonus.D8;
            break;
            case 47:
                 GameController.pantallaBonus=GameController.PantallaBonus.E8;
            break;
            case 48:
                GameController.pantallaBonus=GameController.PantallaBonus.F8;
            break;
            
         }
        GameController.testerBonus=true;
        // Tester runs always load with the male animator and with whatever levelToLoad holds: 1,
        // unless a level's info was opened earlier.
        LoadScene(0);
    }
    public void LoadScene(int _genre){
        // Zero selects Male; any other value selects Female.
        GameController.genre=_genre==0?GameController.Genre.Male:GameController.Genre.Female;
       
        
        
       
        StartCoroutine(LoadSceneCoroutine());
    }

    private IEnumerator LoadSceneCoroutine(){
        // levelLoaded is written before the wait, and the scene loads one second after the grow
        // transition starts. The scene name must match a scene included in the build.
        GameController.levelLoaded=levelToLoad;
        transition.TransitionToBig();
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Futbol Scene");
    }

}
}
