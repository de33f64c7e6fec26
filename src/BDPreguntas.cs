/*
 * Loads the question list from the Preguntas JSON resource into a static list; LoadPreguntas must
 * run before GetPregunta, which indexes it directly by turn.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Futbol {
public static class BDPreguntas
{
    private static List<Pregunta> preguntas;

    [System.Serializable]
    private class ListaPreguntas
    {
        public List<Pregunta> preguntas;
    }

    public static void LoadPreguntas(){//Resources/Preguntas.json
        TextAsset archivo=Resources.Load<TextAsset>("Preguntas");
        preguntas=JsonUtility.FromJson<ListaPreguntas>(archivo.text).preguntas;
    }

    public static Pregunta GetPregunta(int _turno){
        return preguntas[_turno];
    }
}
}
