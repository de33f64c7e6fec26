/*
 * Question data read from JSON: title, text and answer options.
 */
using System.Collections.Generic;

namespace Futbol {
[System.Serializable]
public class Pregunta
{
    public string title;
    public string text;
    public List<Opcion> options;//options[0] es la respuesta correcta
}

[System.Serializable]
public class Opcion
{
    public string text;
}
}
