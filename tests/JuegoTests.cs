/*
 * Plays the three game scenes through commands and by setting state directly. The tests cover the
 * thrower's timing and score; grabbing, dragging, twisting and dropping a box by touch; the camera
 * and walls that follow a landed box; lives lost to the Trigger; and the end scene with its stored
 * scores and interstitial. The helpers spawn boxes from the thrower's first prefab by hand, and
 * Perder sets a score and drops three boxes into the Trigger.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JuegoTests : Escena
{
    /// <summary>A box that appears inside the Trigger, as one that nobody caught.</summary>
    static void Caer()
    {
        // y −20 is the Trigger's centre, inside its span of −22 to −18. The box's first fall step
        // is only 0.196 × 0.02 ≈ 0.004 units, so the box is still inside when the contact is
        // checked.
        Caja(-20);
        Correr("wait 0.02");
    }

    /// <summary>
    /// The clone of the red prefab is named "boxRed(Clone)", which is how Cajas finds it.
    /// </summary>
    static GameObject Caja(float y) => (GameObject)UnityEngine.Object.Instantiate(Uno<LanzaCajas>().listaCajas[0], new Vector3(0, y, 0), Quaternion.identity);

    static void Perder(string nivel, int score)
    {
        Cargar(nivel);
        // One frame runs first, so every script has had its Start before the score is overwritten.
        Correr("wait 0.02");
        Uno<ScoreManager>().score = score;
        Caer();
        Caer();
        Caer();
    }

    /// <summary>Waits for the first box and touches it.</summary>
    static GameObject Agarrar()
    {
        Cargar("juegoFacil");
        // The first throw comes at about 3 s; 3.8 s leaves the box time to rise into view before
        // it is touched.
        Correr("wait 3.8");
        GameObject caja = Cajas().Single();
        Vector3 vista = Camera.main.WorldToViewportPoint(caja.transform.position);
        // The world point becomes pixels through the viewport. For example, a box at (1, 2) under
        // a camera at 0 gives (0.583, 0.6), so "touch began 280 480".
        Correr($"touch began {vista.x * 480} {vista.y * 800}");
        return caja;
    }

    static string[] Textos() => new[] { "textDif", "textScore", "textBest", "textNewHighscore" }.Select(n => Objeto(n).GetComponent<Text>().text).ToArray();

    [Fact]
    public void LosBotonesDeDificultadCarganSuJuego()
    {
        // Each round starts again from the main menu through Dificultades.
        foreach (var (boton, nivel) in new[] { ("facil", "juegoFacil"), ("medio", "juegoMedio"), ("dificil", "juegoDificil") })
        {
            Dificultades();
            Correr("click " + boton, "wait 0.1");
            Assert.Equal("dificultadesMenu", Nivel);
            Correr("wait 0.15");
            Assert.Equal(nivel, Nivel);
        }
    }

    [Fact]
    public void ElLanzadorTiraCajasDesdeBajoLaCamaraYCuentaElScore()
    {
        Cargar("juegoFacil");
        Uno<MovimientoCamara>().targetY = 4;
        // The camera is placed at y 4 and its target is kept there, so the check at the next
        // assert reads the thrower's height relative to a moved camera.
        Camera.main.transform.position = new Vector3(0, 4, 0);
        Correr("wait 2.9");
        Assert.Empty(Cajas());
        Correr("wait 0.2");
        Assert.Single(Cajas());
        // The thrower is 9 below the camera: 4 − 9 = −5.
        Assert.Equal(-5, Uno<LanzaCajas>().transform.position.y);
        Assert.Equal("Score: 1", Uno<ScoreManager>().textoScore.text);
        Assert.DoesNotContain(Host.Impreso, l => l.StartsWith("sound: throw"));
        Correr("wait 0.7");
        Assert.Contains(Host.Impreso, l => l.StartsWith("sound: throw"));
        Correr("wait 5.3");
        Assert.Equal("Score: 2", Uno<ScoreManager>().textoScore.text);
    }

    [Fact]
    public void UnToqueAgarraLaCajaQueSigueAlDedoGiraYSeSuelta()
    {
        GameObject caja = Agarrar();
        Color color = caja.GetComponent<SpriteRenderer>().color;
        Assert.Contains("sound: bubble", Host.Impreso);
        Assert.Equal(Color.gray, color);
        Assert.Equal(0, caja.rigidbody2D.gravityScale);
        // Pixel (240, 480) under the camera at 0 maps to world (0, 2): (240 / 480 − 0.5) × 12 = 0
        // and (480 / 800 − 0.5) × 20 = 2.
        Correr("touch moved 240 480", "wait 1");
        Assert.Equal(0, caja.transform.position.x, 0.1);
        Assert.Equal(2, caja.transform.position.y, 0.1);
        float giro = caja.rigidbody2D.rotation;
        Correr("twist 10 4");
        Assert.Equal(giro + 6, caja.rigidbody2D.rotation, 0.01);
        float camara = Camera.main.transform.position.y;
        Correr("touch moved 240 780");
        // Pixel y 780 is (780 / 800 − 0.5) × 20 = 9.5 above the camera.
        Assert.Equal(camara + 9.5f, Uno<MovimientoCamara>().targetY, 0.01);
        Correr("touch ended 240 780");
        Assert.NotEqual(Color.gray, caja.GetComponent<SpriteRenderer>().color);
        Assert.Equal(1, caja.rigidbody2D.gravityScale);
    }

    [Fact]
    public void UnToqueCanceladoSueltaLaCaja()
    {
        GameObject caja = Agarrar();
        Correr("touch canceled 440 400", "wait 0.1");
        Assert.Equal(1, caja.rigidbody2D.gravityScale);
    }

    [Fact]
    public void UnaCajaQueAterrizaSubeLaCamaraYLasParedes()
    {
        GameObject caja = Agarrar();
        // The box is dragged to (0, 2), dropped, and given 1 s to land on the ground.
        Correr("touch moved 240 480", "wait 1", "touch ended 240 480", "wait 1");
        MovimientoCamara camara = Uno<MovimientoCamara>();
        Assert.Equal(caja.transform.position.y, camara.targetY);
        Assert.True(camara.targetY > 0.5f);
        Assert.InRange(camara.transform.position.y, 0.1f, camara.targetY);
        Assert.Equal(camara.targetY + 10, Objeto("colisionL").transform.position.y);
        Assert.Equal(camara.targetY + 10, Objeto("colisionR").transform.position.y);
        // The top wall stands 37 above the target.
        Assert.Equal(camara.targetY + 37, Objeto("colisionUP").transform.position.y, 0.05);
    }

    [Fact]
    public void UnChoqueBajoElSueloNoMueveLaCamara()
    {
        Cargar("juegoFacil");
        Uno<MovimientoCamara>().targetY = 3;
        // The box starts at y −3, under the ground, which spans −1 to 0. Moving up at 10 with no
        // gravity, it stops at about −1.6, since its next step of 0.2 would overlap the ground's
        // bottom edge.
        GameObject caja = Caja(-3);
        caja.rigidbody2D.gravityScale = 0;
        caja.rigidbody2D.velocity = new Vector2(0, 10);
        Correr("wait 0.3");
        Assert.Equal(0, caja.rigidbody2D.velocity.y);
        Assert.Equal(3, Uno<MovimientoCamara>().targetY);
    }

    [Fact]
    public void LaParedDeArribaSoloSube()
    {
        Cargar("juegoFacil");
        Uno<MovimientoCamara>().targetY = 5;
        Correr("wait 0.02");
        Uno<MovimientoCamara>().targetY = 1;
        Correr("wait 0.02");
        // The top wall stays at 5 + 37 = 42 after the target drops to 1, while the side wall
        // follows down to 1 + 10 = 11.
        Assert.Equal(42, Objeto("colisionUP").transform.position.y);
        Assert.Equal(11, Objeto("colisionL").transform.position.y);
    }

    [Fact]
    public void CadaCajaCaidaCuestaUnaVidaYAlPerderSeGuardaElScore()
    {
        Cargar("juegoFacil");
        // In 8 s a single box is thrown, and nobody catches it, so it falls into the Trigger.
        Correr("wait 8");
        Assert.Empty(Cajas());
        Assert.Equal(2, Trigger.vidas);
        Assert.Equal(new[] { 1f, 1f, 0f }, new[] { "corazon1", "corazon2", "corazon3" }.Select(n => Objeto(n).GetComponent<Image>().alpha));
        Caer();
        Assert.Equal(0, Objeto("corazon2").GetComponent<Image>().alpha);
        Caer();
        Assert.Equal(2, Veces("sound: lose"));
        Assert.True(LanzaCajas.enPausa);
        Assert.Equal("juegoFin", Nivel);
        // The one thrown box gave score 1, and it is stored as the easy best because there was
        // none before.
        Assert.Equal(1, PlayerPrefs.GetInt("easyScore"));
        Assert.Equal("easyScore", PlayerPrefs.GetString("ultimoJuego"));
        Assert.Equal(1, PlayerPrefs.GetInt("ultimoScore"));
    }

    [Fact]
    public void ElMejorScoreSeGuardaSoloSiSeSuperaYPorDificultadYElFinSuenaPerdido()
    {
        PlayerPrefs.SetInt("easyScore", 2);
        PlayerPrefs.SetInt("mediumScore", 9);
        // Score 4 is below the stored 9, so mediumScore keeps 9 while ultimoScore takes 4.
        Perder("juegoMedio", 4);
        Correr("wait 0.02");
        Assert.Equal(9, PlayerPrefs.GetInt("mediumScore"));
        Assert.Equal(4, PlayerPrefs.GetInt("ultimoScore"));
        Assert.Equal(new[] { "Medium", "Score: 4", "Best: 9", "" }, Textos());
        Assert.Contains("sound: lost", Host.Impreso);
        Assert.DoesNotContain("sound: highscore", Host.Impreso);
        // Restarting from the end scene reloads the level that was played last.
        Correr("click reiniciarJuego", "wait 0.02");
        Assert.Equal("juegoMedio", Nivel);
        Perder("juegoDificil", 4);
        Assert.Equal(4, PlayerPrefs.GetInt("hardScore"));
        Assert.Equal(2, PlayerPrefs.GetInt("easyScore"));
        Assert.Equal("hardScore", PlayerPrefs.GetString("ultimoJuego"));
    }

    [Fact]
    public void ElFinMuestraElNuevoRecordYUnaVezElInterstitialYVuelveAlMenu()
    {
        Perder("juegoFacil", 3);
        Assert.True(MainScript.interstitial.IsLoaded());
        Correr("wait 0.1");
        // With no stored easy best, score 3 becomes the best and brings the new-record line.
        Assert.Equal(new[] { "Easy", "Score: 3", "Best: 3", "New Highscore !" }, Textos());
        Assert.Contains("sound: highscore", Host.Impreso);
        Assert.Equal(1, Veces("interstitial: shown"));
        Correr("key escape");
        Assert.Equal("mainMenu", Nivel);
        Cargar("juegoFin");
        Correr("click volverAMenu", "wait 0.02");
        Assert.Equal("mainMenu", Nivel);
    }

    [Fact]
    public void EnElJuegoAtrasVaAlMenuYReiniciarDevuelveLasVidas()
    {
        Cargar("juegoMedio");
        Correr("wait 0.02");
        Caer();
        Assert.Equal(2, Trigger.vidas);
        // Two frames are run: the first reloads the level, and in the second its scripts run
        // Start.
        Correr("click reiniciarJuego", "wait 0.04");
        Assert.Equal("juegoMedio", Nivel);
        Assert.Equal(3, Trigger.vidas);
        Correr("key escape");
        Assert.Equal("mainMenu", Nivel);
    }
}
