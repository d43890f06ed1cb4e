using BehaviorDesigner.Runtime;
using UnityEngine;

// What lowers an enemy's HP (the weapons) is not in this project.
public class EnemyModel : MonoBehaviour
{
    public enum E_ENEMY_STATE
    {
        Normal,
        Invincible,
    }

    public float enemy_HP;
    public float Enemy_CurrentHp;
    public bool Loaded;
    public int enemy_type;
    public E_ENEMY_STATE State;
    public BehaviorTree BehaviorTree;

    void Awake()
    {
        BehaviorTree = GetComponent<BehaviorTree>();
        Enemy_CurrentHp = enemy_HP;
        Loaded = true;
    }
}
