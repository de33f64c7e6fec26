/*
 * A countdown of tiempoBonus seconds shown in timeTMP, which calls GamePanel.OnTimeIsOut when it
 * reaches zero.
 */
using System.Collections;
using UnityEngine;
using TMPro;

namespace Futbol {
public class Timer : MonoBehaviour
{
    public GamePanel gamePanel;
    public TextMeshProUGUI timeTMP;
    public int tiempoBonus=10;

    public void EnableTime(){
        timeTMP.gameObject.SetActive(true);
    }
    public void DisableTime(){
        timeTMP.gameObject.SetActive(false);
    }

    public void StartTimer(){
        // Stopping first means a restart always begins from the full time.
        StopAllCoroutines();
        StartCoroutine(CuentaAtras());
    }
    public void StopTimer(){
        StopAllCoroutines();
    }

    IEnumerator CuentaAtras(){
        // With tiempoBonus 10 it shows 10 down to 1, a second each, then 0 after ten seconds.
        for(int segundos=tiempoBonus;segundos>0;segundos--){
            timeTMP.text=segundos.ToString();
            yield return new WaitForSeconds(1f);
        }
        timeTMP.text="0";
        gamePanel.OnTimeIsOut();
    }
}
}
