/*
 * Pooled guild-fight projectile that flies straight along x, toward the left when ownerIsEnemy is
 * set. InitModel expects the args owner, enemy, an int bullet id and a PoolMgr, in that order.
 * OnAttackedFinished spawns the explosion at the enemy's collider centre and returns the object to
 * its pool.
 */
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;

public class GuildfightArrowControl :MonoBehaviour {

    public long bulletPid;
    public GuildFightHeroModel owner;
    public GuildFightHeroModel enemy;

    public float moveSpeed;
    public int bulletId;
    public bool ownerIsEnemy = false;
    public PoolMgr curPool;

    public List<AnimatorMgr.CommandInfo> commands;

    public virtual Transform frontPoint
    {
        get
        {
            // Looks up the child path on every access and gives null if it is missing.
            return transform.Find("graphic/front");
        }
    }

    public StaticBulletVo bulletVo
    {
        get
        {
            // Searches the whole bullet list on every access.
            return StaticBulletDataPool.Instatnce.bullets.Find(t => t.id == bulletId);
        }
    }

    public void InitModel(params object[] args)
    {
        owner = args[0] as GuildFightHeroModel;
        enemy = args[1] as GuildFightHeroModel;
        // Unboxing throws unless args[2] is an int. The two as-casts give null for a wrong type
        // instead.
        bulletId = (int) args[2];
        curPool = (PoolMgr) args[3];
        transform.localRotation = new Quaternion(0,0,0,0);
        // ownerIsEnemy is read here, so it must be set before InitModel.
        if (ownerIsEnemy)
            transform.right = Vector3.left;
        


    }


    public void Update()
    {
        if (ownerIsEnemy)
        {
            // The speed is scaled by 10 per second, so a moveSpeed of 2 moves 20 units a second,
            // about 0.33 units per frame at 60 fps.
            transform.position = transform.position - new Vector3(moveSpeed*Time.deltaTime*10, 0, 0);    
        }
        else
        {
            transform.position = transform.position + new Vector3(moveSpeed*Time.deltaTime*10, 0, 0);            
        }
    }

    public void OnAttackedFinished()
    {
        GameBttlePoolMgr.Instance.SpawnBulletFx(bulletId, "explosionFx", enemy.GetComponent<BoxCollider2D>().bounds.center);
        OnDead();
    }

    public void OnDead()
    {
        curPool.Unspawn(gameObject);
    }


}
