/*
 * Each test plays the game as a player would, through the Juego helpers: it starts from the menu,
 * presses buttons by object name, advances engine time and checks scene objects, texts, the static
 * Puntuation and GameController fields and PlayerPrefs. Because that static state outlives a
 * single game, each game is started again through Escenas.Iniciar, called from Jugar or Tester,
 * before its checks, and the assembly runs tests one at a time.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Futbol.Tests.Juego;

namespace Futbol.Tests {
public class MenuTests
{
    [Fact]
    public void ElMenuAbreConSuTransicion(){
        Escenas.Iniciar();
        // At the start the transition is drawn at scale 40, and it has shrunk to 0 within 0.6
        // seconds.
        Assert.Equal(40f,GameObject.Find("Transicion").transform.localScale.x);
        Engine.Run(0.6f);
        Assert.Equal(0f,GameObject.Find("Transicion").transform.localScale.x);
    }

    [Fact]
    public void LaFichaDelNivelMuestraSusEstrellas(){
        Escenas.Iniciar();
        Pulsar("Nivel3");
        var estrellas=Buscar<MainSceneController>("MainSceneController").stars1;
        Assert.Equal(new[]{true,true,true,false},estrellas.Select(e=>e.enabled));
        // Calling ShowInfoLevel(7) directly leaves stars1 exactly as opening level 3 set it, three
        // of four on.
        Buscar<MainSceneController>("MainSceneController").ShowInfoLevel(7);
        Assert.Equal(new[]{true,true,true,false},estrellas.Select(e=>e.enabled));
        Pulsar("Cerrar");
        // Find gives null, so after Cerrar the info panel is gone or inactive.
        Assert.Null(GameObject.Find("InfoNivel"));
    }

    [Fact]
    public void ElNivelYElPorteroDelMenuSonLosDelJuego(){
        Jugar(3,"PorteroChica");
        Assert.Equal(3,GameController.levelLoaded);
        Assert.Equal(0.25f,Buscar<SpriteRenderer>("Mirilla").color.a);
        Assert.Equal("PorteraAnimator",Buscar<Animator>("Portero").runtimeAnimatorController.name);
        Assert.Equal("03/07/25.13:00",Texto("Version"));
    }
}

public class TurnoTests
{
    [Fact]
    public void LaPreguntaPoneLaCorrectaEnUnBotonYEsperaDosSegundos(){
        Jugar(1,"PorteroChico");
        Assert.StartsWith("Pregunta 1",Texto("Titulo"));
        var textos=Panel.buttonAnswers.Select(b=>b.GetComponentInChildren<TMPro.TextMeshProUGUI>().text).ToList();
        // Exactly one button shows 11, that button is the only correct one, and the three buttons
        // show three different texts.
        Assert.Single(textos,t=>t=="11");
        Assert.Equal("11",Panel.buttonAnswers.Single(b=>b.IsCorrect()).GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(3,textos.Distinct().Count());
        // Button.Click returns false while the button is hidden, disabled or not interactable, so
        // the same click is refused at first and accepted after 2 seconds.
        Assert.False(Escenas.Click("Respuesta0"));
        Engine.Run(2f);
        Assert.True(Escenas.Click("Respuesta0"));

        //con tantas opciones como botones, cada vuelta las reparte todas y deja una sola correcta
        for(int i=0;i<20;i++){
            Panel.ConfigPlayerOptions();
            // Sorted as strings, 10, 11 and 9 come out in that order because the comparison is by
            // characters, so 9 sorts after 1.
            Assert.Equal(new[]{"10","11","9"},Panel.buttonAnswers.Select(b=>b.GetComponentInChildren<TMPro.TextMeshProUGUI>().text).OrderBy(t=>t));
            Assert.Single(Panel.buttonAnswers,b=>b.IsCorrect());
        }
    }

    [Fact]
    public void UnaRespuestaCorrectaEsGolYBonusYUnaIncorrectaPasaDePregunta(){
        Jugar(2,"PorteroChico");
        ButtonActions boton=Responder(true);
        Assert.Equal(0.6754716f,boton.backImg.color.g);
        // A correct answer counts both a shot and a goal, closes the question panel, shows the
        // timer and places four targets.
        Assert.Equal((1,1),(Puntuation.totalGoals,Puntuation.totalTiradas));
        Assert.NotNull(GameObject.Find("Tiempo"));
        Assert.Null(GameObject.Find("PreguntaPanel"));
        Assert.Equal(4,Objetivos.Cast<Transform>().Count());

        Jugar(2,"PorteroChico");
        Responder(false);
        // The counts read (0,1) rather than (1,2), so starting again with Jugar cleared the totals
        // left by the first game.
        Assert.Equal((0,1),(Puntuation.totalGoals,Puntuation.totalTiradas));
        Assert.StartsWith("Pregunta 2",Texto("Titulo"));
    }
}

public class BonusTests
{
    [Fact]
    public void ElDisparoSumaLosPuntosDelObjetivoBajoLaMirilla(){
        Tester(26);//B5: cuatro circulos fijos, el ultimo de 30
        Transform objetivo=Objetivos.Cast<Transform>().Last();
        Disparar(objetivo.position);
        Assert.Equal("30",Texto("Puntos"));
        Assert.True(objetivo.GetComponent<Bonus>().puntosTMP.gameObject.activeSelf);

        // The gizmos are checked through their console output: Console.Out is swapped for a
        // StringWriter while they draw and put back before the asserts.
        TextWriter consola=System.Console.Out;
        var salida=new StringWriter();
        System.Console.SetOut(salida);
        Engine.DrawGizmos();
        System.Console.SetOut(consola);
        Assert.Contains("Gizmos.DrawSphere",salida.ToString());
        Assert.Contains(Color.green.ToString(),salida.ToString());
    }

    [Fact]
    public void SinNadaBajoLaMirillaNoSumaNada(){
        Tester(26);
        // A point at (0,3,0) has no target under it, so the score stays 0.
        Disparar(new Vector3(0,3,0));
        Assert.Equal(0f,Marcador.puntos);

        Tester(26);//un obstaculo tapa el ultimo objetivo
        Transform objetivo=Objetivos.Cast<Transform>().Last();
        // The wall sits on the Obstruction layer, centred on the last target, and covers it with a
        // 2 by 2 box; hitting it instead of the target must give no points.
        GameObject muro=new GameObject("Muro");
        muro.layer=LayerMask.NameToLayer("Obstruction");
        muro.transform.position=objetivo.position;
        muro.AddComponent<BoxCollider2D>().size=new Vector2(2,2);
        Disparar(objetivo.position);
        Assert.Equal(0f,Marcador.puntos);
    }

    [Fact]
    public void UnNegativoDelanteTapaAlPositivoYUnMultiplicadorActuaSobreLosPuntos(){
        Tester(7);//A2: circulos de 40, 40 y 30, cuadrado de -50
        var objetivos=Objetivos.Cast<Transform>().ToList();
        // Moving the -50 square onto the first circle and scaling it to 1.2 makes it the shape
        // that is hit, so the score is -50 and not 40.
        objetivos[3].position=objetivos[0].position;
        objetivos[3].localScale=Vector3.one*1.2f;
        Disparar(objetivos[0].position);
        Assert.Equal(-50f,Marcador.puntos);

        Tester(36);//F6: x4 en el primer circulo
        // Starting from 50 points, the x4 target gives 50 × 4 = 200.
        Marcador.puntos=50;
        Disparar(Objetivos.Cast<Transform>().First().position);
        Assert.Equal(200f,Marcador.puntos);
    }

    [Fact]
    public void AlAcabarseElTiempoSeDisparaDondeEstaLaMirilla(){
        Tester(26);
        // When the 12 seconds run out, the ball is shot to wherever the crosshair is, and the
        // board appears about 4 seconds later.
        Engine.Run(12.1f);
        Assert.Equal("0",Texto("Tiempo"));
        Assert.Equal(GameObject.Find("Mirilla").transform.position,GameObject.Find("Pelota").transform.position);
        Engine.Run(4.1f);
        Assert.NotNull(GameObject.Find("Tablero"));
    }

    [Fact]
    public void LasCuarentaYOchoPantallasColocanSusObjetivos(){
        var cargadas=new System.Collections.Generic.HashSet<GameController.PantallaBonus>();
        for(int pantalla=1;pantalla<=48;pantalla++){
            Tester(pantalla);
            Assert.NotEmpty(Objetivos.Cast<Transform>());
            // The set must end with 48 members, so each of the 48 screen numbers loads a different
            // PantallaBonus.
            cargadas.Add(GameController.pantallaBonus);
        }
        Assert.Equal(48,cargadas.Count);
    }
}

public class FinTests
{
    [Fact]
    public void AlFinalElTableroMuestraYGuardaElResultado(){
        Jugar(1,"PorteroChico");
        Responder(true);
        Disparar(Objetivos.Cast<Transform>().First().position);//A5: circulo de 40
        Engine.Run(3.1f);
        for(int i=0;i<4;i++)
            Responder(false);
        // One goal in five shots and the 40 points of the circle give grade 2; both are stored
        // under keys ending in the level number, 1.
        Assert.Equal("Goles: 1/5\nPuntos: 40\nNota: 2",Texto("Resultado"));
        Assert.Null(GameObject.Find("Portero"));
        Assert.Null(GameObject.Find("Respuesta0"));
        Assert.Equal(2f,PlayerPrefs.GetFloat("Nota1"));
        Assert.Equal(40f,PlayerPrefs.GetFloat("Puntos1"));
    }

    [Fact]
    public void DesdeElTableroSeJuegaOtraVezOSeVuelveAlMenu(){
        Jugar(4,"PorteroChico");
        for(int i=0;i<5;i++)
            Responder(false);
        Pulsar("JugarOtraVez");
        Engine.Run(1f);
        // Playing again keeps the level but starts the shot count from 0 and goes back to the
        // first question.
        Assert.Equal(0,Puntuation.totalTiradas);
        Assert.StartsWith("Pregunta 1",Texto("Titulo"));
        for(int i=0;i<5;i++)
            Responder(false);
        Pulsar("Menu");
        Engine.Run(1f);
        Assert.NotNull(GameObject.Find("MainSceneController"));
    }

    [Fact]
    public void UnJuegoPerfectoGanaUnaTiradaMas(){
        Jugar(1,"PorteroChico");
        GameController gameController=Buscar<GameController>("GameController");
        // With 5 goals in 5 shots the turn goes on to a sixth question; with 4 of 5 the same call
        // ends the game and shows the board.
        Puntuation.totalTiradas=Puntuation.totalGoals=5;
        gameController.SwitchTurn(false);
        Assert.StartsWith("Pregunta 6",Texto("Titulo"));
        Puntuation.totalGoals=4;
        gameController.SwitchTurn(false);
        Assert.NotNull(GameObject.Find("Tablero"));
    }

    [Fact]
    public void LaApiSeMarcaConectada(){
        GameController.ConnectApi();
        Assert.True(GameController.IsApiConnected());
    }
}
}
