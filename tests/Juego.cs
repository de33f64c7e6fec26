using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Futbol.Tests {
//Lo que hace un jugador desde el arranque: pulsar, esperar, mirar
static class Juego
{
    public static T Buscar<T>(string _name){
        // If the object is not found, the GetComponent call throws, so a test fails at the lookup
        // rather than later on a null.
        return GameObject.Find(_name).GetComponent<T>();
    }
    public static GamePanel Panel => Buscar<GamePanel>("GamePanel");
    public static Puntuation Marcador => Buscar<Puntuation>("Puntuation");
    public static Transform Objetivos => GameObject.Find("BonusController").transform;
    public static string Texto(string _name) => Buscar<TMPro.TextMeshProUGUI>(_name).text;

    public static void Pulsar(string _name){
        Assert.True(Escenas.Click(_name),_name);
    }

    public static void Jugar(int _nivel,string _portero){
        Escenas.Iniciar();
        Pulsar("Nivel"+_nivel);
        Pulsar(_portero);
        // LoadScene swaps the scene only at the next frame, so time has to run before the game
        // scene's objects can be found.
        Engine.Run(1.1f);
    }

    public static void Tester(int _pantalla){
        Escenas.Iniciar();
        Pulsar("Nivel1");
        Pulsar("Bonus"+_pantalla);
        Engine.Run(1.1f);
    }

    //espera a que los botones se activen, responde y espera el cambio de turno
    public static ButtonActions Responder(bool _correcta){
        Engine.Run(2f);
        ButtonActions boton=Panel.buttonAnswers.First(b=>b.IsCorrect()==_correcta);
        Pulsar(boton.name);
        Engine.Run(3.1f);
        return boton;
    }

    //para la fuerza y la direccion de la mirilla sobre el objetivo, dispara y espera el cambio de turno
    public static void Disparar(Vector3 _objetivo){
        Transform mirilla=GameObject.Find("Mirilla").transform;
        // The target must lie in the sight's sweep: the two loops below step until it is reached
        // and have no other exit.
        Engine.Run(2f);
        while(Mathf.Abs(mirilla.position.y-_objetivo.y)>0.05f) Engine.Step();
        Pulsar("Pelota");
        while(Mathf.Abs(mirilla.position.x-_objetivo.x)>0.1f) Engine.Step();
        Pulsar("Pelota");
        Pulsar("Pelota");
        Engine.Run(1f);
    }
}
}
