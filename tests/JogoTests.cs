/*
 * Tests drive the game scenes end to end: Cena resets the static state the tests depend on,
 * installs Cenas.Build as the level builder, loads a level and runs one frame, and each test then
 * feeds frames and keys through Jogo.Do and asserts on objects looked up by name. Engine,
 * PlayerPrefs, UFO.tempo and the Missoes statics are shared by every test, so the assembly
 * attribute turns off parallel runs and each test sets them before it starts. Spawned and Until
 * are the two frame-by-frame helpers; the rest pass a frame count and optional keys to Jogo.Do.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene with the host's builders and plays it through the host's input.
public class JogoTests
{
    static void Cena(int level, int tentativas = 0)
    {
        // UFO.tempo and the stored attempt count outlive a scene, so they are reset before
        // loading; CrashBringsTheUFO times its frames from this zero.
        UFO.tempo = 0;
        PlayerPrefs.SetInt("tentativas", tentativas);
        Engine.BuildLevel = Cenas.Build;
        Engine.Load(level);
        Jogo.Do("1");
    }

    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    static Transform Jogador => GameObject.Find("ApacheJogador").transform;

    static void Move(Transform t, float x, float y) => t.position = new Vector3(x, y, 0);

    // Plays the input a frame at a time and counts the objects of that name that appeared meanwhile.
    static int Spawned(string name, params string[] input)
    {
        // The set starts with the objects already present, so only new ones are counted, and the
        // UnionWith after each frame also keeps objects that appear and are destroyed before the
        // last frame.
        var seen = new HashSet<GameObject>(Engine.Scene.Where(o => o.name == name));
        int before = seen.Count;
        // Split(' ', 2) keeps all after the first space as one string: "1 F" gives a count of 1
        // and "F", while "50" gives only the count, so ElementAtOrDefault(1) is null and the call
        // becomes "1 ".
        foreach (string[] line in input.Select(l => l.Split(' ', 2)))
            for (int i = 0; i < int.Parse(line[0]); i++)
            {
                Jogo.Do("1 " + line.ElementAtOrDefault(1));
                seen.UnionWith(Engine.Scene.Where(o => o.name == name));
            }
        return seen.Count - before;
    }

    static void Until(System.Func<bool> done)
    {
        // Gives up after 500 frames even if done never holds, so a stuck test fails on its next
        // assert instead of looping forever.
        for (int i = 0; i < 500 && !done(); i++) Jogo.Do("1");
    }

    [Fact]
    public void Menu()
    {
        Cena(0);
        // Both are held from the start because later asserts check their active state after they
        // may have been hidden.
        GameObject selecao = Get<Menu>("gui_start").Selecao, w = GameObject.Find("w");
        Jogo.Do("over gui_start");
        Jogo.Do("1");
        Assert.Equal("gui_start_selected", Get<SpriteRenderer>("gui_start").sprite.name);
        Assert.True(selecao.activeSelf);
        Assert.Equal(-60.98503f, selecao.transform.localPosition.y);
        Jogo.Do("over");
        Assert.False(selecao.activeSelf);
        Jogo.Do("over gui_credits");
        Jogo.Do("click");
        Assert.True(GameObject.Find("Janela") && !w.activeSelf);
        Jogo.Do("1 Escape");
        Assert.True(w.activeSelf && !GameObject.Find("Janela"));
        Jogo.Do("over gui_start");
        Jogo.Do("click");
        Jogo.Do("1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Briefing()
    {
        Cena(1);
        TelaMissao tela = Get<TelaMissao>("TelaMissao");
        // For each of the two Next objects, it is still hidden 240 frames after Space (4.8 s at
        // the stub's 0.02 s) and shown 20 frames later.
        foreach (GameObject next in new[] { tela.objNext1, tela.objNext2 })
        {
            Jogo.Do("1 Space");
            Jogo.Do("240");
            Assert.False(next.activeSelf);
            Jogo.Do("20");
            Assert.True(next.activeSelf);
        }
        Jogo.Do("1 Space");
        // After the third Space the level is still 1 after 45 frames and has become 2 by 55.
        Jogo.Do("45");
        Assert.Equal(1, Application.loadedLevel);
        Jogo.Do("10");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void Flight()
    {
        Cena(2);
        ControleJogador controle = Get<ControleJogador>("ApacheJogador");
        Jogo.Do("20 LeftArrow");
        Assert.Equal(880, Jogador.position.x, 1);
        Assert.Equal(40, controle.rotacaoEmY, 1);
        Assert.InRange(GameObject.Find("Camera").transform.position.x, 800, 899);
        Jogo.Do("200 UpArrow");
        Jogo.Do("200 RightArrow");
        Assert.InRange(Jogador.position.y, 149, 151);
        Assert.InRange(Jogador.position.x, 999, 1001);

        // Reloads and swaps the player for a copy while the original is inactive; the camera must
        // still follow the copy.
        Engine.Load(2);
        GameObject apache = GameObject.Find("ApacheJogador");
        Object.Instantiate(apache, apache.transform.position, apache.transform.rotation);
        apache.SetActive(false);
        Jogo.Do("20 LeftArrow");
        Assert.InRange(GameObject.Find("Camera").transform.position.x, 800, 899);
    }

    [Fact]
    public void Weapons()
    {
        Cena(2);
        // One rocket per F press; a second press one frame later gives none, but one 50 frames
        // later gives one, so rockets wait between shots.
        Assert.Equal(1, Spawned("Foguete(Clone)", "1 F"));
        Assert.Equal(0, Spawned("Foguete(Clone)", "1", "1 F"));
        Assert.Equal(1, Spawned("Foguete(Clone)", "50", "1 F"));
        // G on the first and third frames gives two bullets.
        Assert.Equal(2, Spawned("Bala(Clone)", "1 G", "1", "1 G"));
        GameObject explosao = GameObject.Find("Explosao(Clone)");
        Assert.NotNull(explosao);
        // The explosion left by these shots must be gone 251 frames later.
        Jogo.Do("251");
        // The local still holds the reference after Destroy, so == is used to let Object's own
        // equality decide whether it counts as null.
        Assert.True(explosao == null);
    }

    [Fact]
    public void FactoryFallsAndDropsABarrel()
    {
        Cena(2);
        Vector3 fabrica = GameObject.Find("Fabrica").transform.position;
        // Two rockets 51 frames apart match the Fabrica row of the theory below, so the factory
        // must fall; its barrel appears 20 units above where the factory stood.
        Jogo.Do("1 F");
        Jogo.Do("50");
        Jogo.Do("1 F");
        Until(() => !GameObject.Find("Fabrica"));
        Assert.Null(GameObject.Find("Fabrica"));
        Assert.Equal(fabrica.y + 20, GameObject.Find("Barril(Clone)").transform.position.y);
    }

    [Theory]
    [InlineData("Fabrica", 10, 2)]
    [InlineData("Fabrica2", 50, 5)]
    [InlineData("TorreRadio", 8, 2)]
    [InlineData("templo", 30, 3)]
    [InlineData("astronoSite", 12, 4)]
    [InlineData("Farm", 4, 1)]
    public void EachBuildingFallsAtItsOwnHealth(string name, int balas, int foguetes)
    {
        // Each building is attacked twice from a fresh scene: with G from 20 units left, one frame
        // apart, then with F from 20 units right, 50 frames apart to clear the rocket wait.
        foreach ((string tecla, int tiros, float lado, int espera) in new[] { ("G", balas, -20f, 1), ("F", foguetes, 20f, 50) })
        {
            Cena(2);
            Vector3 alvo = GameObject.Find(name).transform.position;
            for (int i = 0; i < tiros; i++)
            {
                // Checked before every shot, so the building must survive the first tiros - 1 hits
                // and fall only at the last; Fabrica, for one, takes 10 bullets or 2 rockets.
                Assert.NotNull(GameObject.Find(name));
                Move(Jogador, alvo.x + lado, alvo.y + 5);
                Jogo.Do("1 " + tecla);
                Jogo.Do(espera.ToString());
                // Ten more frames let each shot reach its target before the next check.
                Jogo.Do("10");
            }
            Assert.Null(GameObject.Find(name));
        }
    }

    [Fact]
    public void Enemies()
    {
        Cena(2);
        // From the start position one ground-to-air rocket comes within 100 frames, but none at
        // (520, 100) over 200 frames.
        Assert.Equal(1, Spawned("FogueteTerraAr(Clone)", "100"));
        Move(Jogador, 520, 100);
        Assert.Equal(0, Spawned("FogueteTerraAr(Clone)", "200"));
        Move(Jogador, 600, 100);
        Jogo.Do("1");
        Move(Jogador, 600, 30);
        // At (600, 30) two enemy bullets appear in 205 frames, and none at (600, 100).
        Assert.Equal(2, Spawned("BalaInimigo(Clone)", "205"));
        Move(Jogador, 600, 100);
        Assert.Equal(0, Spawned("BalaInimigo(Clone)", "205"));

        Cena(2);
        Rigidbody tiger = Get<Rigidbody>("tiger");
        Jogo.Do("60");
        // After 60 frames the tiger is moving left and is between x 750 and 762.
        Assert.True(tiger.velocity.x < 0);
        Assert.InRange(tiger.position.x, 750, 762);
        ControleJogador controle = Get<ControleJogador>("ApacheJogador");
        Move(Jogador, 845, 30);
        Until(() => controle.shield < 100);
        // The first hit from the start position takes exactly 15 shield.
        Assert.Equal(85, controle.shield);
    }

    [Fact]
    public void ShieldAndRestart()
    {
        Cena(2);
        ControleJogador controle = Get<ControleJogador>("ApacheJogador");
        Until(() => controle.shield < 100);
        Assert.Equal(85, controle.shield);
        Move(Jogador, 600, 30);
        // At (600, 30) the next hit takes 5, from 85 to 80.
        Until(() => controle.shield < 85);
        Assert.Equal(80, controle.shield);
        Transform tiger = GameObject.Find("tiger").transform;
        for (int i = 0; i < 11; i++)
        {
            // Held just above the tiger for 11 frames, the player loses another 5.
            Move(Jogador, tiger.position.x, tiger.position.y + 12);
            Jogo.Do("1");
        }
        Assert.Equal(75, controle.shield);
        Move(Jogador, 820, 45);
        // Two frames at (820, 45) raise the shield back to 85.
        Jogo.Do("2");
        Assert.Equal(85, controle.shield);

        Missoes missoes = Get<Missoes>("Missoes");
        // Both PredioF buildings are removed before the shield hits zero, so objetivo1 is already
        // met when the player dies.
        Object.Destroy(missoes.PredioF1);
        Object.Destroy(missoes.PredioF2);
        controle.shield = 0;
        Jogo.Do("1");
        Assert.Null(GameObject.Find("ApacheJogador"));
        Assert.NotNull(GameObject.Find("ApacheDestruido(Clone)"));
        // The wreck replaces the player and the attempt counter goes from 0 to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("tentativas"));
        Jogo.Do("145");
        // Still the old scene after 145 frames; by 155 it has been reloaded, showing the attempt
        // and with objetivo1 cleared.
        Assert.True(Missoes.objetivo1 && GameObject.Find("ApacheJogador") == null);
        Jogo.Do("10");
        Assert.Equal("1", Get<TextMesh>("Tentativas").text);
        Assert.False(Missoes.objetivo1);
        // Fetched again because the reload built new objects.
        missoes = Get<Missoes>("Missoes");
        Object.Destroy(missoes.PredioF1);
        Object.Destroy(missoes.PredioF2);
        Jogo.Do("2");
        Assert.True(Missoes.objetivo1 && missoes.Volta.activeSelf);
    }

    [Fact]
    public void CrashBringsTheUFO()
    {
        Cena(2);
        GameObject ufo = Get<ControleJogador>("ApacheJogador").UFOobj;
        Light sol = Get<Light>("Sol");
        Jogo.Do("15 DownArrow");
        Jogo.Do("99");
        // After 15 frames of diving and 99 more the UFO is still hidden; it shows two frames
        // later.
        Assert.False(ufo.activeSelf);
        Jogo.Do("2");
        Assert.True(ufo.activeSelf);
        Vector3 parado = Jogador.position;
        Jogo.Do("10 UpArrow");
        // While the UFO is out, input no longer moves the player.
        Assert.Equal(parado, Jogador.position);
        Jogo.Do("270");
        Assert.NotNull(GameObject.Find("ApacheJogador"));
        Jogo.Do("20");
        // The player is still there after 270 more frames and gone 20 later; then the sun
        // brightens and the UFO climbs.
        Assert.Null(GameObject.Find("ApacheJogador"));
        float luz = sol.intensity, altura = ufo.transform.position.y;
        Jogo.Do("10");
        Assert.True(sol.intensity > luz && ufo.transform.position.y > altura);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Mission(bool torreAbatida)
    {
        Cena(2);
        Assert.Equal("300.00", Get<TextMesh>("Tempo").text);
        Jogo.Do("50");
        // 50 frames at 0.02 s are one second, so the clock counts down from 300.00 to 299.00.
        Assert.Equal("299.00", Get<TextMesh>("Tempo").text);
        Missoes missoes = Get<Missoes>("Missoes");
        if (torreAbatida) Object.Destroy(GameObject.Find("TorreRadio"));
        Object.Destroy(missoes.PredioF1);
        Jogo.Do("1");
        // One building alone does not complete objetivo1; both PredioF1 and PredioF2 must be gone.
        Assert.False(Missoes.objetivo1);
        Object.Destroy(missoes.PredioF2);
        Jogo.Do("2");
        Assert.True(Missoes.objetivo1 && missoes.Volta.activeSelf && missoes.jeep.activeSelf);
        // Reinforcements come only while the radio tower stands, and objetivo2 is met only when it
        // has been destroyed.
        Assert.Equal(!torreAbatida, missoes.Reforcos.activeSelf);
        Assert.Equal(torreAbatida, Missoes.objetivo2);

        Transform pontoFinal = Get<Jeep>("jeep").PontoFinal.transform;
        Jogo.Do("100");
        // By 100 frames the jeep's end point is at x 500, and the jeep then stays put.
        Assert.Equal(500, pontoFinal.position.x, 1);
        Vector3 jeep = missoes.jeep.transform.position;
        Jogo.Do("5");
        Assert.Equal(jeep, missoes.jeep.transform.position);

        // Reaching (500, 30) after the objective loads level 3.
        Move(Jogador, 500, 30);
        Jogo.Do("1");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void TimeOutEndsTheMissionOnlyWithAnAttemptStored()
    {
        Cena(2);
        // 0.01 s is less than one 0.02 s frame, so the time runs out at once; with no attempt
        // stored the level stays 2, with one it moves to 3.
        Missoes.tempo = 0.01f;
        Jogo.Do("5");
        Assert.Equal(2, Application.loadedLevel);
        Cena(2, tentativas: 1);
        Missoes.tempo = 0.01f;
        Jogo.Do("2");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData("Y", 2)]
    [InlineData("N", 0)]
    public void Status(string tecla, int cena)
    {
        // The objectives are set directly and level 3 loaded without Cena, so only these statics
        // decide the status screen.
        Missoes.objetivo1 = true;
        Missoes.objetivo2 = false;
        Engine.BuildLevel = Cenas.Build;
        Engine.Load(3);
        MissionStatus status = Get<MissionStatus>("MissionStatus");
        // A key pressed at once does not leave the screen.
        Jogo.Do("1 " + tecla);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("Mission Complete", status.guiTexto.text);
        // With objetivo1 met and objetivo2 not, the lines are green, red and green.
        Assert.Equal(new[] { Color.green, Color.red, Color.green }, new[] { "obj1", "obj2", "obj3" }.Select(o => Get<TextMesh>(o).color));
        Jogo.Do("245");
        // The options show between 246 and 256 frames in; only then does Y reload level 2 and N
        // return to 0.
        Assert.False(status.objOptions.activeSelf);
        Jogo.Do("10");
        Assert.True(status.objOptions.activeSelf);
        Jogo.Do("1 " + tecla);
        Assert.Equal(cena, Application.loadedLevel);
    }

    [Fact]
    public void Backdrop()
    {
        Cena(0);
        apache_movimento apache = Get<apache_movimento>("Apache");
        Transform rotor = GameObject.Find("RotorSuperior").transform, terreno = GameObject.Find("Terreno").transform;
        Quaternion giro = rotor.rotation, globo = GameObject.Find("Globo").transform.rotation;
        // On the menu backdrop, ten frames of RightArrow put the Apache at x 15, tilt it, push its
        // body right and turn the rotor and globe.
        Jogo.Do("10 RightArrow");
        Assert.Equal(15, apache.transform.position.x, 1);
        Assert.True(apache.rotacaoEmZ < 0);
        Assert.True(Get<Rigidbody>("Corpo").velocity.x > 0);
        Assert.NotEqual(giro, rotor.rotation);
        Assert.NotEqual(globo, GameObject.Find("Globo").transform.rotation);
        float x = terreno.position.x;
        Jogo.Do("1");
        // The terrain scrolls left each frame and then jumps back, landing between -1.1 and 0.
        Assert.True(terreno.position.x < x);
        Until(() => terreno.position.x > x);
        Assert.InRange(terreno.position.x, -1.1f, 0);
    }

    [Fact]
    public void CameraLookAheadStaysWithinItsLimits()
    {
        Cena(2);
        Camera camera = Get<Camera>("Camera");
        // Held right long enough, the look-ahead visaoX reaches 100 and the camera settles at x
        // 950.
        Jogo.Do("300 RightArrow");
        Assert.Equal(100, camera.visaoX);
        Assert.Equal(950, camera.transform.position.x, 0);
        // Once the key is let go, visaoX stays within 0 to 100 every frame and is back at 0 after
        // 150 frames.
        for (int i = 0; i < 150; i++)
        {
            Jogo.Do("1");
            Assert.InRange(camera.visaoX, 0, 100);
        }
        Assert.Equal(0, camera.visaoX);
    }
}
