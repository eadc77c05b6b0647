using UnityEngine;
using System;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire on objects with a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private Boolean flag_1, flag_2, flag_3;
    /// <summary>
    /// Down fires before the start position and sorting order are saved; Up fires before the item
    /// snaps back.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;

    /// <summary>
    /// Starts a drag. It saves the start position and sorting order, then raises the sorting order
    /// so the item draws above the counter.
    /// </summary>
    void OnMouseDown()
    {
        // The offset keeps the grab point under the pointer so the item does not jump to its
        // pivot. For example, with the item at x 1.0 and the pointer at x 0.8, the offset is 0.2.
        // Moving the pointer to 2.0 then puts the item at 2.2.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint
            (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent.Invoke();
        }
        // This is one shared slot, so a second press before release would overwrite the first
        // item's saved state.
        GameManager.Instance.ini_pos = gameObject.transform.position;
        // The order is saved before the branches below change it, so OnMouseUp can restore it.
        GameManager.Instance.orderLayer = gameObject.GetComponent<tk2dSprite>().SortingOrder;

        // Plated food and drinks play the clip on "sound_plat", which must exist in the scene with
        // an AudioSource.
        if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3" || gameObject.name == "cup-2" ||
        gameObject.name == "cup-1" || gameObject.name == "drink-2" || gameObject.name == "drink-1" ||
        gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3" ||
        gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-1"
        || gameObject.name == "p-hotdog-3")
        {
            print(" In char -1");
            GameObject.Find("sound_plat").GetComponent<AudioSource>().Play();
        }
        // Meatballs draw at 17. Pans draw at 16 with their contents at 17, so the food stays above
        // its pan. Anything else draws at 15.
        if (gameObject.name == "mb-1")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
        }
        else
            if (gameObject.name == "mb-2")
            {
                // Requires a SceneOne in the scene whose ind array has at least seven entries.
                FindObjectOfType<SceneOne>().ind[6].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
                FindObjectOfType<SceneOne>().ind[5].SetActive(false);
            }
        else
                if (gameObject.name == "mb-3")
                {
                    FindObjectOfType<SceneOne>().ind[6].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    FindObjectOfType<SceneOne>().ind[5].SetActive(false);
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
                }
                    else if (gameObject.name == "cooking-pane-1" || gameObject.name == "cooking-pane-2" || gameObject.name == "cooking-pane-3")
                    {
                        FindObjectOfType<SceneOne>().ind[6].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        FindObjectOfType<SceneOne>().ind[5].SetActive(false);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                        gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 17;
                    }
                    else if (gameObject.name == "fry-pane-1" || gameObject.name == "fry-pane-2" || gameObject.name == "fry-pane-3")
                    {
                        FindObjectOfType<SceneOne>().ind[6].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        FindObjectOfType<SceneOne>().ind[5].SetActive(false);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                        gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 17;

                    }
                    else if (gameObject.name == "p-hotdog-1" || gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-3")
                    {
                        // Plated items hide ind[6] and make ind[4] fully opaque.
                        FindObjectOfType<SceneOne>().ind[6].SetActive(false);
                        FindObjectOfType<SceneOne>().ind[4].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                        gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 17;
                        gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 17;                    }
                    else if (gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3")
                    {
                        FindObjectOfType<SceneOne>().ind[6].SetActive(false);
                        FindObjectOfType<SceneOne>().ind[4].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                        gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 17;
                        gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 17;
                    }
                    else if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3")
                    {
                        FindObjectOfType<SceneOne>().ind[6].SetActive(false);
                        FindObjectOfType<SceneOne>().ind[4].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                        gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 17;
                        gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 17;
                    }
                    else
                    {
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 15;
                    }

    }



    /// <summary>
    /// The item follows the pointer. Each frame it then checks four serving zones, one per
    /// customer.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }

        // Zone for character-1. The item's world x must be between 2.3 and 3.941 and its y between
        // 0.61 and 2.12, with the bounds excluded.
        if (gameObject.transform.position.x > 2.3f)
        {
            if (gameObject.transform.position.x < 3.941f)
            {
                if (gameObject.transform.position.y < 2.12f)
                {
                    if (gameObject.transform.position.y > 0.61f)
                    {
                        // Only plated food and drinks can be served; pans and meatballs pass
                        // through the zones with no effect.
                        if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3" || gameObject.name == "cup-2" ||
                            gameObject.name == "cup-1" || gameObject.name == "drink-2" || gameObject.name == "drink-1" ||
                            gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3" ||
                            gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-1"
                            || gameObject.name == "p-hotdog-3")
                        {
                            // The customer is tested on localPosition, with the bounds included.
                            // The order is only served while that customer stands in the same x
                            // range.
                            if (GameObject.Find("character-1").transform.localPosition.x >= 2.3f)
                            {
                                if (GameObject.Find("character-1").transform.localPosition.x <= 3.941f)
                                {
                                    // Child 2 of the customer holds the order icons; this assumes
                                    // it has at least five children.
                                    for (int i = 0; i < 5; i++)
                                    {
                                        // An order slot matches when its sprite name equals the
                                        // sprite name of the item's child 0.
                                        if (GameObject.Find("character-1").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().CurrentSprite.name == gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name)
                                        {
                                            // Alpha 0 marks a consumed item or a filled slot. Once
                                            // the item is hidden, later slots cannot match, so one
                                            // item fills at most one slot.
                                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                                            {
                                                if (GameObject.Find("character-1").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color.a > 0)
                                                {
                                                    print(GameObject.Find("character-1").transform.GetChild(2).transform.GetChild(i).name);
                                                    // The item is hidden, not destroyed, and OnMouseUp
                                                    // still snaps it back to its start.
                                                    gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    GameObject.Find("character-1").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Zone for character-2: x between 0.31 and 1.6, same y band. The four x ranges do not
        // overlap, so only one customer can be served per frame.
        if (gameObject.transform.position.x > 0.31f)
        {
            if (gameObject.transform.position.x < 1.6f)
            {
                if (gameObject.transform.position.y < 2.12f)
                {
                    if (gameObject.transform.position.y > 0.61f)
                    {
                        if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3" || gameObject.name == "cup-2" ||
                            gameObject.name == "cup-1" || gameObject.name == "drink-2" || gameObject.name == "drink-1" ||
                            gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3" ||
                            gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-1"
                            || gameObject.name == "p-hotdog-3")
                        {
                            if (GameObject.Find("character-2").transform.localPosition.x >= 0.31f)
                            {
                                if (GameObject.Find("character-2").transform.localPosition.x <= 1.6f)
                                {
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (GameObject.Find("character-2").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().CurrentSprite.name == gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name)
                                        {
                                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                                            {
                                                if (GameObject.Find("character-2").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color.a > 0)
                                                {
                                                    print(GameObject.Find("character-2").transform.GetChild(2).transform.GetChild(i).name);
                                                    gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    GameObject.Find("character-2").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        } if (gameObject.transform.position.x > -1.6f)
        {
            // Zone for character-3: x between -1.6 and -0.5, same y band.
            if (gameObject.transform.position.x < -0.5f)
            {
                if (gameObject.transform.position.y < 2.12f)
                {
                    if (gameObject.transform.position.y > 0.61f)
                    {
                        if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3" || gameObject.name == "cup-2" ||
                            gameObject.name == "cup-1" || gameObject.name == "drink-2" || gameObject.name == "drink-1" ||
                            gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3" ||
                            gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-1"
                            || gameObject.name == "p-hotdog-3")
                        {
                            if (GameObject.Find("character-3").transform.localPosition.x >= -1.6f)
                            {
                                if (GameObject.Find("character-3").transform.localPosition.x <= -0.5f)
                                {
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (GameObject.Find("character-3").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().CurrentSprite.name == gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name)
                                        {
                                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                                            {
                                                if (GameObject.Find("character-3").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color.a > 0)
                                                {
                                                    print(GameObject.Find("character-3").transform.GetChild(2).transform.GetChild(i).name);
                                                    gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    GameObject.Find("character-3").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Zone for character-4: x between -3.34 and -2.25, same y band.
        if (gameObject.transform.position.x > -3.34f)
        {
            if (gameObject.transform.position.x < -2.25f)
            {
                if (gameObject.transform.position.y < 2.12f)
                {
                    if (gameObject.transform.position.y > 0.61f)
                    {
                        if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3" || gameObject.name == "cup-2" ||
                            gameObject.name == "cup-1" || gameObject.name == "drink-2" || gameObject.name == "drink-1" ||
                            gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3" ||
                            gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-1"
                            || gameObject.name == "p-hotdog-3")
                        {
                            // Customers are found by name on every drag frame, so renaming
                            // "character-1" to "character-4" breaks serving.
                            if (GameObject.Find("character-4").transform.localPosition.x >= -3.34f)
                            {
                                if (GameObject.Find("character-4").transform.localPosition.x <= -2.25f)
                                {
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (GameObject.Find("character-4").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().CurrentSprite.name == gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name)
                                        {
                                            if (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0)
                                            {
                                                if (GameObject.Find("character-4").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color.a > 0)
                                                {
                                                    print(GameObject.Find("character-4").transform.GetChild(2).transform.GetChild(i).name);
                                                    gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                    GameObject.Find("character-4").transform.GetChild(2).transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


    }
    /// <summary>
    /// Ends a drag. The item always returns to where it was picked up, whether or not it was
    /// served.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
        // Restores the position and order saved in OnMouseDown.
        gameObject.transform.position = GameManager.Instance.ini_pos;
        gameObject.GetComponent<tk2dSprite>().SortingOrder = GameManager.Instance.orderLayer;
        // For pans and plated items, fixed orders overwrite the restored one. Pans get 5 with
        // contents at 6; plates get 4 with contents at 5.
        if (gameObject.name == "cooking-pane-1" || gameObject.name == "cooking-pane-2" || gameObject.name == "cooking-pane-3")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 5;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 6;
        }
        if (gameObject.name == "fry-pane-1" || gameObject.name == "fry-pane-2" || gameObject.name == "fry-pane-3")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 5;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 6;
        }

        if (gameObject.name == "cooking-pane-1" || gameObject.name == "cooking-pane-2" || gameObject.name == "cooking-pane-3")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 5;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 6;
        }
        if (gameObject.name == "p-hotdog-1" || gameObject.name == "p-hotdog-2" || gameObject.name == "p-hotdog-3")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 4;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 5;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 5;
        }
        if (gameObject.name == "p-fry-1" || gameObject.name == "p-fry-2" || gameObject.name == "p-fry-3")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 4;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 5;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 5;
        }
        if (gameObject.name == "p-sandwich-1" || gameObject.name == "p-sandwich-2" || gameObject.name == "p-sandwich-3")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 4;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 5;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 5;
        }
    }
}
