/*
 * Drives the menu scenes with scripted clicks, key presses and waits, then checks which scene
 * Nivel reports and what is on screen. Each test loads a scene, or reaches one through a helper,
 * runs steps through Correr, and asserts on Nivel, element alpha or text. Timing checks bracket
 * when a transition completes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Escena
{
    [Fact]
    public void JugarPorPrimeraVezPasaPorLasInstrucciones()
    {
        Cargar("mainMenu");
        // After 0.1 s the scene is still mainMenu, and after 0.25 s in total it is instrucciones1,
        // so the change must land between those two times.
        Correr("click irAJuego", "wait 0.1");
        Assert.Equal("mainMenu", Nivel);
        Correr("wait 0.15");
        Assert.Equal("instrucciones1", Nivel);
        Correr("click irAInst2", "wait 0.02");
        Assert.Equal("instrucciones2", Nivel);
        Correr("key escape");
        Assert.Equal("instrucciones1", Nivel);
        Correr("key escape");
        Assert.Equal("mainMenu", Nivel);
        Correr("click irAJuego", "wait 0.3", "click irAInst2", "wait 0.02", "click irADificultades", "wait 0.02");
        Assert.Equal("dificultadesMenu", Nivel);
    }

    [Fact]
    public void QuienLlegoAUnJuegoVaDirectoALasDificultades()
    {
        Cargar("juegoFacil");
        // Because a game scene was loaded first, irAJuego must skip the instructions.
        Correr("wait 0.02", "key escape", "click irAJuego", "wait 0.3");
        Assert.Equal("dificultadesMenu", Nivel);
    }

    [Fact]
    public void LasDificultadesOcultanElBannerYVuelvenAlMenu()
    {
        Dificultades();
        Assert.False(ScriptBanner.bannerView.visible);
        Correr("key escape");
        // Right after escape, all four buttons read alpha 0 while the scene has not changed yet.
        Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { "Easy", "Medium", "Hard", "Menu" }.Select(n => Objeto(n).GetComponent<Image>().alpha));
        Correr("wait 0.1");
        Assert.Equal("dificultadesMenu", Nivel);
        Correr("wait 0.15");
        Assert.Equal("mainMenu", Nivel);
        Correr("click irAJuego", "wait 0.3", "click irAMenu", "wait 0.02");
        Assert.Equal("mainMenu", Nivel);
    }

    [Fact]
    public void ElScoreMuestraLosMejoresYVuelveAlMenu()
    {
        // This is set before loading so the score text shows 7 for Easy, while the other two are
        // expected to read 0.
        PlayerPrefs.SetInt("easyScore", 7);
        Cargar("mainMenu");
        Correr("click irAScore");
        Assert.Equal(0, Objeto("Play").GetComponent<Image>().alpha);
        Correr("wait 0.3");
        Assert.Equal("Easy: 7\nMedium: 0\nHard: 0", Uno<Text>().text);
        Correr("key escape");
        Assert.Equal("mainMenu", Nivel);
        Correr("click irAScore", "wait 0.3", "click irAMenu", "wait 0.02");
        Assert.Equal("mainMenu", Nivel);
    }
}
