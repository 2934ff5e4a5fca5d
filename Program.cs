// The start: does the Unity editor's part.
using UnityEngine;
using UnityEngine.SceneManagement;

// Both stay null until LoadScene runs the builder below, and each reload points them at the new
// objects.
Shooting player = null;
TryAgain button = null;
// Prefabs are never added to GameObject.scene, so Step leaves them alone; Instantiate only copies
// their components.
var bullet = new GameObject("Bullet");
bullet.AddComponent(new Rigidbody2D());
var spear = new GameObject("Spear");
spear.AddComponent(new Rigidbody2D());
spear.AddComponent(new SpearController());
var shot = new GameObject("Shot");
SceneManager.buildSettings["SampleScene"] = () =>
{
    player = new GameObject("Player").AddComponent(new Shooting { firePoint = new(), bulletPrefab = bullet, spearPrefab = spear, M_Shot = shot, Q_Shot = shot });
    button = new GameObject("Try Again").AddComponent(new TryAgain());
    GameObject.scene.AddRange([player.gameObject, button.gameObject]);
};
SceneManager.LoadScene("SampleScene");
int key;
while ((key = Console.Read()) >= 0)
{
    // Each character read, newline included, is one step, and only a space counts as held.
    Input.held = key == ' ' ? KeyCode.Space : null;
    GameObject.Step();
    if (key == 'q')
    {
        player.QuijoteMode = true;
    }
    else if (key == 'r')
    {
        button.RepeatScene();
    }
    else if (key == '\n')
    {
        // Instantiate names copies with the "(Clone)" suffix, so this counts the live copies of
        // each prefab.
        int Clones(string name) => GameObject.scene.Count(o => o.name == name + "(Clone)");
        Console.WriteLine($"bullets {Clones("Bullet")} spears {Clones("Spear")} shots {Clones("Shot")} quijote {player.QuijoteMode} rate {player.shootRate}");
    }
}
