using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RegrasTests
{
    [Fact]
    public void TwoPlayerRocketsBringDownTheRadioTower()
    {
        GameObject rocket = null;
        Engine.BuildLevel = _ =>
        {
            var player = new GameObject("ApacheJogador") { tag = "Jogador" };
            player.AddComponent<Collider>();
            player.transform.position = new Vector3(100, 0, 0);
            var tower = new GameObject("TorreRadio");
            tower.AddComponent<torreRadio>();
            tower.AddComponent<Collider>().radius = 10;
            rocket = Engine.Prefab(new GameObject("Foguete") { tag = "TiroJogadorFog" });
            rocket.AddComponent<FogueteJogador>().explosion = Engine.Prefab(new GameObject("Explosao"));
            rocket.AddComponent<Rigidbody>();
            rocket.AddComponent<Collider>();
        };
        Engine.Load(2);
        Engine.Frame();
        for (int shot = 0; shot < 2; shot++)
        {
            Assert.True(GameObject.Find("TorreRadio"));
            var copy = (GameObject)Object.Instantiate(rocket, new Vector3(50, 0, 0), Quaternion.identity);
            copy.rigidbody.AddRelativeForce(-5000, 0, 0);
            for (int i = 0; i < 30; i++) Engine.Frame();
        }
        Assert.Null(GameObject.Find("TorreRadio"));
    }
}
