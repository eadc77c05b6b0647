/*
 * Reacts to trigger contacts between tagged items and named partners or a bin by swapping which
 * child sprite is visible. Visibility is held only in sprite alpha: zero means hidden and above
 * zero means shown, and every write uses white, so any tint is cleared. A matching MeatBall, Fries
 * or HotDog pair hides this item's child 1 and the partner's sprite, shows this item's child 0,
 * plays a shared collide sound and disables the partner's BoxCollider; a Bin partner hides child
 * 0. Sounds and the order object are looked up by name in the scene on each contact, so those
 * objects must exist and be active.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;

/// <summary>
/// Expects child 0 and child 1 each to carry a tk2dSprite, since every branch reads or writes them
/// by index without checks; reordering children in the hierarchy changes which sprite is shown.
/// </summary>
public class CollisionDetector : MonoBehaviour
{
    private Vector2 ini_pos;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Called by Unity's 3D physics when another collider enters this trigger, which needs a
    /// trigger collider and a Rigidbody on at least one side. At most one tag-pair branch runs
    /// first, chosen by the partner's tag and name, then the Bin check runs on its own; a Bin
    /// partner cannot also match a tag pair, since those need both tags equal.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        // Runs on every contact before any tag test, so an object without a tk2dSprite on child 0
        // throws here and nothing below runs.
        print("Enter in Triggr" +gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name+" sandwich_complete");
            // Tag pairs are tested in the order MeatBall, Fries, HotDog, and only the first match
            // runs; in the MeatBall and Fries groups a partner whose name fits no case does
            // nothing.
            if (gameObject.tag == "MeatBall" && other.gameObject.tag == "MeatBall")//work for meat balls
            {
                print("Enter MeatBalls");
                // All three meat-ball names run the same sequence; only this one also stops
                // sound_collide_1 when it starts sound_collide.
                if (other.gameObject.name == "mb-1")
                {
                    // Three gates must all hold: this item's child 1 shown, the partner's own
                    // sprite shown, and child 0 still hidden. Example: child 1 alpha 1, partner
                    // alpha 1 and child 0 alpha 0 pass; afterwards child 1 and the partner are
                    // alpha 0 and child 0 is alpha 1, so a repeat entry fails the first gate and
                    // the swap happens once.
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.GetComponent<tk2dSprite>().color.a > 0)
                        {
                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a == 0)
                            {
                                // The collide sound is not restarted while it is already playing,
                                // so back-to-back contacts do not cut it off; the sprite swap
                                // below runs either way.
                                if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                                    // Stopped only when sound_collide was just started, not when
                                    // it was already playing.
                                    GameObject.Find("sound_collide_1").GetComponent<AudioSource>().Stop();
                                }
                                // Turning off the partner's BoxCollider keeps it from firing
                                // further trigger contacts, so no item can run this swap with the
                                // same partner again.
                                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                other.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                // Child 0 is set to full opacity last; this is the state the third
                                // gate and the Bin check read.
                                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                                
                            }
                        }
                    }
                }
                else if (other.gameObject.name == "mb-2")
                {
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.GetComponent<tk2dSprite>().color.a > 0)
                        {
                            // Same gates as the mb-1 case; the writes below run in a different
                            // order but end in the same alpha values.
                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a == 0)
                            {
                                if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                                }
                                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                                other.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                                
                            }
                        }
                    }
                }
                else if (other.gameObject.name == "mb-3")
                {
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.GetComponent<tk2dSprite>().color.a > 0)
                        {
                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a == 0)
                            {
                                if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                                }
                                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                other.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                                
                            }
                        }
                    }
                }
            }
            else if (other.gameObject.tag == "Fries" && gameObject.tag == "Fries")//work for fries
            {
                print("Enter in fries");
                // Fries partners are tested on their child 0 sprite rather than the partner's own
                // sprite, and these branches do not test whether this item's child 0 is already
                // shown.
                if (other.gameObject.name == "cooking-pane-1")
                {
                    // Example: child 1 alpha 1 and pane child 0 alpha 1 pass; after the writes
                    // this child 0 is 1, child 1 is 0 and the pane's child 0 is 0, and the
                    // disabled pane collider blocks a second contact.
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a>0)
                        {
                            if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                            }
                            other.gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                            other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            
                        }
                    }
                }
                else if (other.gameObject.name == "cooking-pane-2")
                {
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                            }
                            other.gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                            other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            
                        }
                    }
                }
                else if (other.gameObject.name == "cooking-pane-3")
                {
                    print("in");
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                            }
                            other.gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                            other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            
                        }
                    }
                }
            }
            else if (other.gameObject.tag.Equals("HotDog")&&gameObject.tag.Equals("HotDog"))//hotDog start
            {
                print("Enter in HotDog");
                // HotDog panes follow the fries pattern: the pane's child 0 and this item's child
                // 1 must be shown, then child 0 replaces child 1 and the pane's child 0 is hidden.
                if (other.gameObject.name == "fry-pane-1")
                {
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a>0)
                        {
                            if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                            }
                            other.gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                            // Here child 1 is hidden before the pane's sprite, unlike the fries
                            // order; the end state is the same.
                            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                        }
                    }
                }
                else if (other.gameObject.name == "fry-pane-2")
                {
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                            }
                            other.gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                        }
                    }
                }
                else if (other.gameObject.name == "fry-pane-3")
                {
                    if (gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0)
                    {
                        if (other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            if (!GameObject.Find("sound_collide").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("sound_collide").GetComponent<AudioSource>().Play();
                            }
                            other.gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            other.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                        }
                    }
                }
                else if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name == "sandwich_complete" && gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)//work for sand witch
                {

                    // Reached only for a HotDog-tagged partner whose name matches no fry pane. The
                    // test needs the sandwich_complete sprite shown, so a hidden one does not
                    // match. This log needs an object named c-order in the scene. The
                    // branch hides the partner's child 1 / child 0 and this item's finished
                    // sprite.
                    print(GameObject.Find("c-order").transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name+"ff");
                    print("f");
                    other.gameObject.transform.GetChild(1).transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    // Hiding child 0 makes the sprite test above false, so a later contact with
                    // this item no longer enters this branch.
                    gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                }
            }


            // Runs after the tag-pair chain and apart from it. Each of the three tags gets the
            // same check: if child 0 is shown, play sound_bin and hide child 0; a hidden child 0
            // plays nothing.
            if (other.gameObject.tag == "Bin")
            {
                if (gameObject.tag == "MeatBall" || gameObject.tag == "Fries" || gameObject.tag == "HotDog")
                {
                    if (gameObject.tag == "MeatBall")//work for meat balls
                    {
                        // Child 0 is the sprite the pair swaps show, so an item after a successful
                        // swap is cleared, while one that has not swapped yet keeps its child 1
                        // showing.
                        if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            // sound_bin has no isPlaying guard, so Play restarts it from the
                            // beginning on each qualifying contact.
                            GameObject.Find("sound_bin").GetComponent<AudioSource>().Play();
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                        }
                    }
                    if (gameObject.tag == "Fries")
                    {
                        if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            GameObject.Find("sound_bin").GetComponent<AudioSource>().Play();
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                        }
                    }
                    if (gameObject.tag == "HotDog")
                    {
                        if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                        {
                            GameObject.Find("sound_bin").GetComponent<AudioSource>().Play();
                            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                        }
                    }
                }
            }
        }
    
    /// <summary>
    /// Coroutine that scales the named object to 1.4 on x and y for half a second and then back to
    /// 1; it must be run with StartCoroutine, and the name is looked up again after the wait, so
    /// the object must still exist and be active then.
    /// </summary>
    IEnumerator waittoScaleItems(string Name)
    {
        GameObject.Find(Name).transform.localScale = new Vector3(1.4f, 1.4f, 0);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find(Name).transform.localScale = new Vector3(1f, 1f, 0);
    }
}
