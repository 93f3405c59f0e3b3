// Stand-ins for the asset-store player/AI kit's scripts: the fields and switches that the game's scripts use.
// The kit's own movement, combat and AI do not run here: the host moves the tiger and raises the kills.
using UnityEngine;

public class StatusC : MonoBehaviour
{
    public int health = 100;
    public int maxHealth = 200;
    public float mana = 100;
    public int maxMana = 100;
}

public class AIfriendC : MonoBehaviour { }

public class PlayerAnimationC : MonoBehaviour { }
