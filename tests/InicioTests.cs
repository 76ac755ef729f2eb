/*
 * Drives the splash and the main menu through typed commands and checks the printed lines and the
 * scene state: the splash's timing, the Rate button, the back key, the banner kept across visits
 * and the demo thrower's boxes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InicioTests : Escena
{
    [Fact]
    public void ElSplashGiraYAbreElMenuALos3Segundos()
    {
        Cargar("splash");
        Correr("wait 2.9");
        Assert.Equal("splash", Nivel);
        Assert.NotEqual(0, Objeto("spinner").transform.rotation.grados);
        Correr("wait 0.2");
        Assert.Equal("mainMenu", Nivel);
    }

    [Fact]
    public void RateAbreLaTiendaConSuSonido()
    {
        Cargar("mainMenu");
        Correr("click irARate");
        Assert.Equal(new[] { "open: https://play.google.com/store/apps/details?id=com.example.stackinggame", "sound: click" }, Host.Impreso);
    }

    [Fact]
    public void AtrasEnElMenuSale()
    {
        Cargar("mainMenu");
        Correr("key escape");
        Assert.True(Host.Terminado);
        Assert.Contains("quit", Host.Impreso);
    }

    [Fact]
    public void UnaSegundaVisitaAlMenuMuestraElMismoBanner()
    {
        Cargar("mainMenu");
        Correr("wait 0.02");
        var banner = ScriptBanner.bannerView;
        Cargar("mainMenu");
        Correr("wait 0.02");
        Assert.Same(banner, ScriptBanner.bannerView);
        // Cargar clears the printed lines, so only the second visit's line is left: the kept
        // banner is shown again without a new LoadAd.
        Assert.Equal(new[] { "banner: shown" }, Host.Impreso);
    }

    [Fact]
    public void ElDemoLanzaUnaCajaCada6SegundosYElPisoLaDestruye()
    {
        Cargar("mainMenu");
        Correr("wait 2.9");
        Assert.Empty(Cajas());
        Correr("wait 0.2");
        // The first box is rising 0.2 s after its throw, since it starts below the view.
        Assert.True(Assert.Single(Cajas()).rigidbody2D.velocity.y > 0);
        Correr("wait 3.5");
        Assert.Empty(Cajas());
        Correr("wait 2.5");
        Assert.Single(Cajas());
    }
}
