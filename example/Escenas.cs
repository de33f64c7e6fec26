/*
 * Builds the menu and game scenes in code, registers them with Engine by name and loads the menu.
 * MainScene makes the menu controller, a hidden level panel with stars and two keeper buttons,
 * four level buttons and 48 bonus-screen buttons. FutbolScene creates the game's scripts and links
 * their public fields to each other and to new text and button objects. It also builds inactive
 * bonus templates and twelve goal positions, and hands each bonus screen its share of those
 * positions by reflection. Click lets the host press any active button by its object name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

namespace Futbol {
//Las dos escenas, hechas en codigo como Unity las carga; el arte son objetos en blanco
public static class Escenas
{
    //posiciones de cada pantalla bonus, en el orden de PantallaBonus: las que lee su caso en ConfigButtonBonus
    static readonly int[] posicionesPorPantalla={5,7,9,9,9,5, 4,11,6,7,8,3, 5,4,4,4,6,4, 6,7,7,5,8,7,
                                                 7,4,6,5,7,5, 5,9,8,7,5,5, 12,7,7,9,5,11, 7,5,8,9,5,5};

    /// <summary>
    /// Both scenes must be in Scenes before LoadScene, which runs the action stored under that
    /// name; the single Step then gives the menu's scripts their Start and first Update.
    /// </summary>
    public static void Iniciar(){
        Engine.Scenes[Transition.mainScene]=MainScene;
        Engine.Scenes["Futbol Scene"]=FutbolScene;
        Engine.LoadScene(Transition.mainScene);
        Engine.Step();
    }

    /// <summary>
    /// Gives false when no active object has that name, when the object has no Button, or when the
    /// Button's own Click reports false.
    /// </summary>
    public static bool Click(string _name){
        GameObject objeto=GameObject.Find(_name);
        return objeto && objeto.GetComponent<Button>() && objeto.GetComponent<Button>().Click();
    }

    static void MainScene(){
        MainSceneController menu=Crear("MainSceneController",null).AddComponent<MainSceneController>();
        menu.infoTab=Crear("InfoNivel",null);
        menu.stars1=new List<SpriteRenderer>();
        // The four stars sit in a row at y 1, at x -1.5, -0.5, 0.5 and 1.5 (i-1.5 for i from 0 to
        // 3).
        for(int i=0;i<4;i++)
            menu.stars1.Add(Crear("Estrella"+(i+1),menu.infoTab.transform,i-1.5f,1).AddComponent<SpriteRenderer>());
        Boton("Cerrar",menu.infoTab.transform,2,2,menu.CloseInfoLevel);
        Boton("PorteroChico",menu.infoTab.transform,-1,-1,()=>menu.LoadScene(0));
        Boton("PorteroChica",menu.infoTab.transform,1,-1,()=>menu.LoadScene(1));
        // The panel starts hidden, so Find, and with it Click, cannot reach Cerrar or the keeper
        // buttons until the panel is active again.
        menu.infoTab.SetActive(false);

        for(int nivel=1;nivel<=4;nivel++){
            // Each lambda needs its own copy; the for variable is a single shared variable that
            // ends at 5, so a lambda reading it would always see 5.
            int n=nivel;
            // Levels 1 to 4 land at x -3, -1, 1 and 3 (2n-5), all on y 3.
            Boton("Nivel"+n,null,2*n-5,3,()=>menu.ShowInfoLevel(n));
        }
        Transform tester=Crear("Tester",null,0,-3).transform;
        for(int pantalla=1;pantalla<=48;pantalla++){
            int p=pantalla;
            // Twelve buttons per row, 1 apart, with each row 0.5 lower: screen 13 gives x
            // (12%12)-5.5 = -5.5 and y -3-(12/12)*0.5 = -3.5, the first button of the second row.
            Boton("Bonus"+p,tester,(p-1)%12-5.5f,-3-(p-1)/12*0.5f,()=>menu.SetBonusScreen(p));
        }
        menu.transition=Crear("Transicion",null).AddComponent<Transition>();
    }

    static void FutbolScene(){
        GameController gameController=Crear("GameController",null).AddComponent<GameController>();
        GamePanel gamePanel=Crear("GamePanel",null).AddComponent<GamePanel>();
        Puntuation puntuation=Crear("Puntuation",null).AddComponent<Puntuation>();
        Timer timer=Crear("Timer",null).AddComponent<Timer>();
        BonusController bonusController=Crear("BonusController",null).AddComponent<BonusController>();

        gameController.gamePanel=gamePanel;
        gameController.bonusController=bonusController;
        gameController.versionTMP=Texto("Version",null,-5,-4);
        gameController.animatorMale=new RuntimeAnimatorController{name="PorteroAnimator"};
        gameController.animatorFemale=new RuntimeAnimatorController{name="PorteraAnimator"};

        Portero portero=Crear("Portero",null,0,1).AddComponent<Portero>();
        portero.gameObject.AddComponent<Animator>();
        // The same keeper is used by both the controller and the panel.
        gameController.portero=gamePanel.portero=portero;

        Button botonPelota=Boton("Pelota",null,0,-2,null);
        // The ball starts locked; Pelota.EnablePelota is what lets it be pressed.
        botonPelota.interactable=false;
        // Pelota reads the Button on its own object, so it has to be added to this button's
        // object.
        gamePanel.pelota=botonPelota.gameObject.AddComponent<Pelota>();

        Mirilla mirilla=Crear("Mirilla",null,0,0.4f).AddComponent<Mirilla>();
        mirilla.spriteMirilla=mirilla.gameObject.AddComponent<SpriteRenderer>();
        mirilla.spriteMirilla.enabled=false;
        CircleCollider2D colider=mirilla.gameObject.AddComponent<CircleCollider2D>();
        // The radius of the aim's hit area, which Mirilla.GetBonus tests against each bonus
        // collider.
        colider.radius=0.25f;
        mirilla.colider=colider;
        mirilla.puntuation=puntuation;
        mirilla.bonusController=bonusController;
        gameController.mirilla=gamePanel.mirilla=mirilla;

        gamePanel.gameController=gameController;
        gamePanel.puntuation=puntuation;
        gamePanel.timer=timer;
        gamePanel.bonusController=bonusController;
        gamePanel.preguntaPanel=Crear("PreguntaPanel",null,0,4.5f);
        gamePanel.titleTMP=Texto("Titulo",gamePanel.preguntaPanel.transform,0,4.5f);
        gamePanel.answerBtnsContainer=Crear("Respuestas",null).transform;
        // Three answers at x -3, 0 and 3 on y 2; each has a backing image at the same spot and a
        // ball target 0.6 above it, and all start locked.
        for(int i=0;i<3;i++){
            Button boton=Boton("Respuesta"+i,gamePanel.answerBtnsContainer,3*i-3,2,null);
            boton.image.color=new Color(0.2f,0.4f,0.8f,0.9f);
            boton.interactable=false;
            ButtonActions buttonActions=boton.gameObject.AddComponent<ButtonActions>();
            buttonActions.backImg=Crear("Fondo",boton.transform,3*i-3,2).AddComponent<Image>();
            buttonActions.ballPositionToMove=Crear("PuntoPelota",boton.transform,3*i-3,2.6f).transform;
            Texto("Texto",boton.transform,3*i-3,2);
        }
        gamePanel.goalAnimation=Texto("Gol",null,0,0,"¡GOL!").gameObject;
        gamePanel.paradaAnimation=Texto("Parada",null,0,0,"¡PARADA!").gameObject;
        // Both texts stay hidden until Puntuation.IncGoal moves one of them to the shot and shows
        // it for two seconds.
        gamePanel.goalAnimation.SetActive(false);
        gamePanel.paradaAnimation.SetActive(false);

        puntuation.gamePanel=gamePanel;
        puntuation.golesTMP=Texto("Goles",puntuation.transform,-5,4.5f,"0/0");
        puntuation.puntosTMP=Texto("Puntos",puntuation.transform,5,4.5f,"0");
        puntuation.tableroEndGame=Crear("Tablero",null);
        puntuation.tableroTMP=Texto("Resultado",puntuation.tableroEndGame.transform,0,1);
        Boton("JugarOtraVez",puntuation.tableroEndGame.transform,-1.5f,-1,gameController.RestartGame);
        Boton("Menu",puntuation.tableroEndGame.transform,1.5f,-1,gameController.GoToMenuScene);
        // The end board, with its replay and menu buttons, stays hidden until
        // Puntuation.ShowTableroEndGame.
        puntuation.tableroEndGame.SetActive(false);

        timer.gamePanel=gamePanel;
        timer.timeTMP=Texto("Tiempo",timer.transform,5,3.5f);
        // The countdown label shows only after Timer.EnableTime.
        timer.timeTMP.gameObject.SetActive(false);

        //prefabs: plantillas fuera de la escena, en la capa Obstruction
        Transform prefabs=Crear("Prefabs",null).transform;
        // The templates sit under an inactive root, so they get no Awake, Start or Update and Find
        // never returns them.
        prefabs.gameObject.SetActive(false);
        // Prefab makes a circle when the height is 0: BonusCircle gets a radius of 0.5, and every
        // other template gets a box of the given width and height.
        bonusController.bonusCircle=Prefab("BonusCircle",prefabs,1,0);
        bonusController.bonusSquare=Prefab("BonusSquare",prefabs,1,1);
        bonusController.bonusRectangle=Prefab("BonusRectangle",prefabs,2,0.5f);
        bonusController.bonusTriangle=Prefab("BonusTriangle",prefabs,1,1);
        bonusController.bonusTriangleVentana=Prefab("BonusTriangleVentana",prefabs,1,1);
        bonusController.barreraVentana=Prefab("BarreraVentana",prefabs,1.8f,0.3f);
        bonusController.barreraVentanaTriangle=Prefab("BarreraVentanaTriangle",prefabs,1,0.3f);

        //posiciones sobre la porteria, al alcance de la mirilla
        Transform posiciones=Crear("Posiciones",null).transform;
        posiciones.gameObject.SetActive(false);
        List<Transform> puntos=new List<Transform>();
        for(int j=0;j<12;j++){
            // A grid of 4 columns at x -3, -1, 1, 3 and 3 rows at y 1, 2.2, 3.4: j=5 gives x 2*1-3
            // = -1 and y 1+1.2*1 = 2.2.
            Transform punto=Crear("Posicion"+j,posiciones,2*(j%4)-3,1+1.2f*(j/4)).transform;
            // Even positions keep full size and odd ones shrink to 0.6.
            punto.localScale=j%2==0?Vector3.one:Vector3.one*0.6f;
            puntos.Add(punto);
        }
        // For each PantallaBonus value, the BonusController field named positions_ plus that value
        // gets the first N points, with N read from posicionesPorPantalla at the value's number.
        // The enum values must therefore index that table. Each also needs such a public field,
        // because GetField gives null otherwise and SetValue then throws. Every list holds the
        // same Transform objects.
        foreach (GameController.PantallaBonus pantalla in System.Enum.GetValues(typeof(GameController.PantallaBonus)))
            typeof(BonusController).GetField("positions_"+pantalla).SetValue(bonusController,puntos.Take(posicionesPorPantalla[(int)pantalla]).ToList());

        gameController.transition=Crear("Transicion",null).AddComponent<Transition>();
    }

    /// <summary>
    /// The parent is set before the position, and the position setter converts to local
    /// coordinates, so _x and _y are always world coordinates whatever the parent.
    /// </summary>
    static GameObject Crear(string _name,Transform _parent,float _x=0,float _y=0){
        GameObject objeto=new GameObject(_name);
        objeto.transform.SetParent(_parent);
        objeto.transform.position=new Vector3(_x,_y,0);
        return objeto;
    }

    static TextMeshProUGUI Texto(string _name,Transform _parent,float _x=0,float _y=0,string _text=""){
        TextMeshProUGUI texto=Crear(_name,_parent,_x,_y).AddComponent<TextMeshProUGUI>();
        texto.text=_text;
        return texto;
    }

    /// <summary>
    /// Passing null for _onClick leaves the button with no listener; the Image is assigned as the
    /// button's image so callers can recolor it through boton.image.
    /// </summary>
    static Button Boton(string _name,Transform _parent,float _x,float _y,UnityAction _onClick){
        GameObject objeto=Crear(_name,_parent,_x,_y);
        Button boton=objeto.AddComponent<Button>();
        boton.image=objeto.AddComponent<Image>();
        if(_onClick!=null)
            boton.onClick.AddListener(_onClick);
        return boton;
    }

    /// <summary>
    /// Templates go on the Obstruction layer, the mask Mirilla's visibility checker is built with;
    /// the points label starts hidden, and Puntuation.IncPoints shows it after a hit.
    /// </summary>
    static Bonus Prefab(string _name,Transform _parent,float _ancho,float _alto){
        GameObject objeto=Crear(_name,_parent);
        objeto.layer=LayerMask.NameToLayer("Obstruction");
        if(_alto==0)
            objeto.AddComponent<CircleCollider2D>().radius=_ancho/2;
        else
            objeto.AddComponent<BoxCollider2D>().size=new Vector2(_ancho,_alto);
        Bonus bonus=objeto.AddComponent<Bonus>();
        bonus.puntosTMP=Texto("Puntos",objeto.transform);
        bonus.puntosTMP.gameObject.SetActive(false);
        return bonus;
    }
}
}
