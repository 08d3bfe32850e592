/*
 * Trigger volume that deactivates anything entering it whose tag is on one of two lists. Objects
 * tagged from the first list are deactivated themselves, while objects tagged from the second list
 * deactivate their parent instead.
 */
using UnityEngine;

public class DestroyObstacle : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Car" || other.gameObject.tag == "CarSound" ||
            other.gameObject.tag == "BarrierFireBoss" || other.gameObject.tag == "FireBall" ||
            other.gameObject.tag == "Zombi" || other.gameObject.tag == "ZombiArmored" || 
            other.gameObject.tag == "ZombiFlame" || other.gameObject.tag == "ZombiExplosive" ||
            other.gameObject.tag == "Soldier" || other.gameObject.tag == "SoldierBullet" ||
            other.gameObject.tag == "CrateLine" || other.gameObject.tag == "BackPack" ||
            other.gameObject.tag == "AmmoBox" || other.gameObject.tag == "EnergyDrink" ||
            other.gameObject.tag == "Box")
            {
                other.gameObject.SetActive(false);
            }

            else if(other.gameObject.tag == "BarrierDodge1" || other.gameObject.tag == "BarrierDodge2" ||
            other.gameObject.tag == "BarrierExplosive1" || other.gameObject.tag == "BarrierExplosive2" ||
            other.gameObject.tag == "BarrierExplosive3" || other.gameObject.tag == "BarrierFire" ||
            other.gameObject.tag == "Crate1" || other.gameObject.tag == "Crate2")
            {
                // Hides the parent rather than the tagged collider, so everything under that
                // parent disappears with it; these objects need a parent.
                other.gameObject.transform.parent.gameObject.SetActive(false);
            }
           
    }

}
