/*
 * One answer button in the question round. SetPregunta fills its text, stores its list position
 * and whether it holds the correct option, resets both images to the color captured in Awake, and
 * rebinds its click. A click disables the button, reports indexOnList to the GamePanel, and half a
 * second later paints the button and its back image green if it was correct or red if not.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Futbol {
public class ButtonActions : MonoBehaviour
{
    public GamePanel gamePanel;
    private int indexOnList;

    public bool isCorrectOption=false;

    public Transform ballPositionToMove;
    public Image backImg;

    private Color redColor=new Color(0.7132075f,0.2205102f,0.2031969f,230f/255f);
    private Color greenColor=new Color(0.2068854f,0.6754716f,0.2026414f,230f/255f);
    private Color originalColor;

    private void Awake() {
        originalColor=GetComponent<Button>().image.color;

    }

    public Vector3 GetBallPositionToMove(){
        return ballPositionToMove.position;
    }


public void SetGamePanel(GamePanel _gamePanel){
        gamePanel=_gamePanel;
    }
    public bool IsCorrect(){
        return isCorrectOption;
    }
    public int IndexOnList(){
        return indexOnList;
    }

    public void EnableButton(bool _enabled){
        GetComponent<Button>().interactable=_enabled;
    }


     public void SetPregunta(string text,int index,bool isCorrectButton=false)
    {
        isCorrectOption=isCorrectButton;
        this.GetComponent<Button>().image.color=originalColor;
        backImg.color=originalColor;
       
        
       
        indexOnList=index;
        GetComponentInChildren<TextMeshProUGUI>().text=text;
        SetOnClickPregunta();
    }

    private void SetOnClickPregunta(){
      
         // Clearing first stops listeners from piling up when the same button is reused for each
         // new question. indexOnList is read at click time, so it must equal the button's position
         // in GamePanel.buttonAnswers.
         GetComponent<Button>().onClick.RemoveAllListeners();
         
        GetComponent<Button>().onClick.AddListener(() =>  EnableButton(false));
        GetComponent<Button>().onClick.AddListener(() =>  gamePanel.ExecutePlayTurnPregunta(indexOnList));//setGameEvent
        GetComponent<Button>().onClick.AddListener(() =>  ChangeColorOnClick(0.5f));
    }

    private void ChangeColorOnClick(float _wait){
        StartCoroutine(ChangeColor(_wait));
    }

 

 

    IEnumerator ChangeColor(float _wait)
    {
        yield return new WaitForSeconds(_wait);
        GetComponent<Button>().image.color=isCorrectOption?greenColor:redColor;
        backImg.color=isCorrectOption?greenColor:redColor;
    }

    /// <summary>
    /// Only the button image is reset here; backImg keeps its green or red until the next
    /// SetPregunta.
    /// </summary>
    public void RestartColor(){
        GetComponent<Button>().image.color=originalColor;
    }
}
}
