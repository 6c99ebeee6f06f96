// The four scenes, built with just the objects, components and references that the scripts use.
// Sprites, clips and skins are blank named placeholders. In the mission the player starts right of
// x 500, where the mission ends, and flies left past the targets and enemies.
using System;
using UnityEngine;

public static class Cenas
{
    public static void Build(int level) => new Action[] { CenaMenu, CenaBriefing, CenaMissao, CenaStatus }[level]();

    static GameObject Obj(string name, float x, float y, GameObject parent = null, bool active = true)
    {
        var o = new GameObject(name);
        if (parent) o.transform.parent = parent.transform;
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static Collider Sphere(GameObject o, float radius, bool trigger = false)
    {
        Collider c = o.AddComponent<Collider>();
        c.radius = radius;
        c.isTrigger = trigger;
        return c;
    }

    static GameObject Prefab(string name, string tag, float radius)
    {
        GameObject o = Engine.Prefab(new GameObject(name) { tag = tag });
        if (radius > 0)
        {
            o.AddComponent<Rigidbody>();
            Sphere(o, radius);
        }
        return o;
    }

    static void CenaMenu()
    {
        GameObject w = Obj("w", 0, -62), selecao = Obj("Selecao", -3, -61, active: false), janela = Obj("Janela", 0, 0, active: false);
        GameObject fader = Obj("ScreenFader", 0, 0, janela);
        fader.AddComponent<GUITexture>();
        fader.AddComponent<FadeInOut>();
        janela.AddComponent<GUITexture>();
        Janelas janelas = janela.AddComponent<Janelas>();
        janelas.Menu = w;
        janelas.ScreenFader = fader;
        string[] botoes = { "gui_start", "gui_options", "gui_credits" };
        for (int i = 0; i < botoes.Length; i++)
        {
            GameObject botao = Obj(botoes[i], 0, -61 - i);
            botao.AddComponent<SpriteRenderer>().sprite = new Sprite { name = botoes[i] };
            Menu menu = botao.AddComponent<Menu>();
            menu.SpriteSelected = new Sprite { name = botoes[i] + "_selected" };
            menu.SpriteFade = new Sprite { name = botoes[i] };
            menu.Selecao = selecao;
            menu.w = w;
            menu.Janela = janela;
        }
        GameObject apache = Obj("Apache", 0, 0), rotor = Obj("RotorSuperior", 0, 3, apache);
        apache.AddComponent<apache_movimento>();
        rotor.AddComponent<AudioSource>();
        rotor.AddComponent<RotorSuperior>();
        Obj("RotorTraseiro", -8, 1, apache).AddComponent<RotorTraseiro>();
        GameObject terreno = Obj("Terreno", 0, -20);
        TerrenoMov mov = terreno.AddComponent<TerrenoMov>();
        mov.Terreno = terreno;
        mov.posicaoInicial = terreno.transform.position;
        terreno.AddComponent<Rigidbody>();
        Sphere(terreno, 1, true);
        Sphere(Obj("FimTerreno", -4, -20), 1);
        Obj("Globo", 30, 10).AddComponent<RotacionaObjeto>();
        GameObject corpo = Obj("Corpo", -30, 10);
        corpo.AddComponent<Rigidbody>();
        corpo.AddComponent<Controle>();
    }

    static void CenaBriefing()
    {
        TelaMissao tela = Obj("TelaMissao", 0, 0).AddComponent<TelaMissao>();
        tela.Janela1 = Obj("Janela1", 20, 0);
        tela.Janela2 = Obj("Janela2", 20, 0);
        tela.objNext1 = Obj("objNext1", 5, -5, active: false);
        tela.objNext2 = Obj("objNext2", 5, -5, active: false);
    }

    static void CenaMissao()
    {
        GameObject explosao = Prefab("Explosao", "Untagged", 0), foguete = Prefab("Foguete", "TiroJogadorFog", 1);
        GameObject bala = Prefab("Bala", "TiroJogadorGun", 0.5f), balaInimigo = Prefab("BalaInimigo", "GunInimigo", 0.5f);
        GameObject missil = Prefab("FogueteTerraAr", "FogueteInimigo", 1), barril = Prefab("Barril", "Gas", 0);
        GameObject destroco = Prefab("ApacheDestruido", "Untagged", 0);
        explosao.AddComponent<AudioSource>();
        explosao.AddComponent<Explosao>().playClip = new AudioClip { name = "explosao" };
        foguete.AddComponent<FogueteJogador>().explosion = explosao;
        bala.AddComponent<BalaJogador>();
        balaInimigo.AddComponent<BalaInimigo>();
        missil.AddComponent<AudioSource>();
        missil.AddComponent<FogueteTerraAr>().explosion = explosao;
        barril.AddComponent<BarrelRot>();
        Sphere(barril, 3, true);
        destroco.AddComponent<Destruido>();
        destroco.AddComponent<SomExplosao>();
        destroco.AddComponent<Rigidbody>();
        destroco.AddComponent<AudioSource>();

        GameObject jogador = Obj("ApacheJogador", 900, 30);
        jogador.tag = "Jogador";
        jogador.AddComponent<Rigidbody>();
        Sphere(jogador, 5);
        jogador.AddComponent<AudioSource>();
        ControleJogador controle = jogador.AddComponent<ControleJogador>();
        controle.veloc = 50;
        controle.movCameraMin = new Vector2(450, 5);
        controle.movCameraMax = new Vector2(1000, 150);
        controle.Destruido = destroco;
        controle.BarraVida = new GUISkin { name = "BarraVida" };
        jogador.AddComponent<AtirarFoguete>().missilPrefab = foguete;
        jogador.AddComponent<AtirarMinigun>().projetilPrefab = bala.transform;
        GameObject rotor = Obj("RotorSuperior", 900, 34, jogador);
        rotor.AddComponent<AudioSource>();
        rotor.AddComponent<RotorSuperior>();
        Obj("RotorTraseiro", 908, 31, jogador).AddComponent<RotorTraseiro>();
        controle.Soltar = Obj("Soltar", 900, 26, jogador);
        Obj("Carga", 900, 23, controle.Soltar);
        controle.UFOobj = Obj("UFO", 800, 130, active: false);
        UFO ufo = controle.UFOobj.AddComponent<UFO>();
        ufo.sol = Obj("Sol", 700, 500).AddComponent<Light>();
        ufo.sol.intensity = 0.2f;
        ufo.luz = controle.UFOobj.AddComponent<Light>();

        Camera camera = Obj("Camera", 900, 30).AddComponent<Camera>();
        camera.limiteMin = new Vector2(500, 20);
        camera.limiteMax = new Vector2(950, 100);

        Missoes missoes = Obj("Missoes", 0, 0).AddComponent<Missoes>();
        missoes.textoTempo = Obj("Tempo", 0, 0).AddComponent<TextMesh>();
        missoes.textoTentativas = Obj("Tentativas", 0, 0).AddComponent<TextMesh>();
        missoes.PredioF1 = Predio("Fabrica", 800, 20);
        Construcoes construcoes = missoes.PredioF1.AddComponent<Construcoes>();
        construcoes.vida = 10;
        construcoes.explosion = explosao;
        construcoes.Barrel = barril;
        missoes.PredioF2 = Predio("Fabrica2", 760, 20);
        missoes.PredioF2.AddComponent<fabrica>();
        Predio("TorreRadio", 850, 60).AddComponent<torreRadio>();
        Predio("templo", 720, 20).AddComponent<templo>();
        Predio("astronoSite", 680, 20).AddComponent<astronoSite>();
        Predio("Farm", 640, 20).AddComponent<Farm>();
        missoes.Reforcos = Obj("Reforcos", 620, 10, active: false);
        missoes.Volta = Obj("Volta", 520, 60, active: false);
        missoes.jeep = Obj("jeep", 620, 5, active: false);
        missoes.jeep.AddComponent<Jeep>().PontoFinal = Obj("PontoFinal", 580, 5);

        Tigre(700, null, explosao);
        Tigre(620, missoes.Reforcos, explosao);
        GameObject tanque = Obj("Tanque", 870, 25);
        Sphere(tanque, 7).center = new Vector3(0, -10, 0);
        Tanque arma = tanque.AddComponent<Tanque>();
        arma.objMissil = missil;
        arma.explosion = explosao;
        arma.vidaTanque = 100;
        GameObject torreta = Obj("Torreta", 560, 30);
        torreta.transform.rotation = Quaternion.Euler(0, 180, 0);
        Sphere(torreta, 60, true);
        torreta.AddComponent<AtirarInimigo>().objBala = balaInimigo;
        GameObject gas = Obj("Gas", 820, 45);
        gas.tag = "Gas";
        gas.AddComponent<BarrelRot>();
        Sphere(gas, 3, true);
    }

    static GameObject Predio(string name, float x, float y)
    {
        GameObject predio = Obj(name, x, y);
        Sphere(predio, 15);
        return predio;
    }

    static void Tigre(float x, GameObject parent, GameObject explosao)
    {
        GameObject tigre = Obj("tiger", x, 10, parent);
        tigre.AddComponent<Rigidbody>();
        Sphere(tigre, 8);
        Tiger tiger = tigre.AddComponent<Tiger>();
        tiger.distPatrulha = 60;
        tiger.explosao = explosao;
    }

    static void CenaStatus()
    {
        MissionStatus status = Obj("MissionStatus", 0, 0).AddComponent<MissionStatus>();
        status.objStatus = Obj("objStatus", 20, 0);
        status.objOptions = Obj("objOptions", 0, -5, active: false);
        status.objNext = Obj("objNext", 0, -5, active: false);
        status.objWinStatus = Obj("objWinStatus", 0, 5);
        status.guiTexto = Obj("guiTexto", 0, 8).AddComponent<GUIText>();
        status.txtCompleto1 = Obj("txtCompleto1", 10, 2);
        status.txtCompleto2 = Obj("txtCompleto2", 10, 0);
        status.txtCompleto3 = Obj("txtCompleto3", 10, -2);
        Final final = Obj("Final", 0, 0).AddComponent<Final>();
        final.obj1 = Obj("obj1", -10, 2).AddComponent<TextMesh>();
        final.obj2 = Obj("obj2", -10, 0).AddComponent<TextMesh>();
        final.obj3 = Obj("obj3", -10, -2).AddComponent<TextMesh>();
    }
}
