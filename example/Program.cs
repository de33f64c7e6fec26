/*
 * Runs the game from the console: it builds and loads the menu, then reads commands until input
 * ends. click NAME presses an active button, wait SECONDS advances simulated time in whole frames,
 * and show prints every active object tree followed by the gizmos.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Futbol {
//El arranque: carga el menu y lee las ordenes del jugador hasta el final de la entrada
public static class Program
{
    public static void Main(){
        Escenas.Iniciar();
        string linea;
        while((linea=Console.ReadLine())!=null){
            // Splits only at the first space, so everything after click or wait is kept as one
            // argument.
            string[] orden=linea.Trim().Split(' ',2);
            if(orden[0]=="click" && orden.Length==2){
                if(!Escenas.Click(orden[1]))
                    Console.WriteLine("no se puede pulsar: "+orden[1]);
            }
            else if(orden[0]=="wait" && orden.Length==2)
                Engine.Run(float.Parse(orden[1],CultureInfo.InvariantCulture));
            else if(orden[0]=="show"){
                foreach (GameObject root in Engine.Roots)
                    Show(root,0);
                Engine.DrawGizmos();
            }
            else if(orden[0]!="")
                Console.WriteLine("ordenes: click NOMBRE, wait SEGUNDOS, show");
        }
    }

    /// <summary>
    /// Inactive objects are skipped along with their whole subtree; each level indents two more
    /// spaces, and each line lists position, scale, text with newlines shown as " | ", image color,
    /// and sprite color or (oculto).
    /// </summary>
    static void Show(GameObject _objeto,int _nivel){
        if(!_objeto.activeSelf)
            return;
        string linea=new string(' ',2*_nivel)+_objeto.name+" "+(Vector2)_objeto.transform.position+" escala "+(Vector2)_objeto.transform.localScale;
        TextMeshProUGUI texto=_objeto.GetComponent<TextMeshProUGUI>();
        if(texto)
            linea+=" \""+texto.text.Replace("\n"," | ")+"\"";
        Image imagen=_objeto.GetComponent<Image>();
        if(imagen)
            linea+=" "+imagen.color;
        SpriteRenderer sprite=_objeto.GetComponent<SpriteRenderer>();
        if(sprite)
            linea+=sprite.enabled?" "+sprite.color:" (oculto)";
        Console.WriteLine(linea);
        foreach (Transform hijo in _objeto.transform)
            Show(hijo.gameObject,_nivel+1);
    }
}
}
