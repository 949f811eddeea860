/*
 * Drag for PrincessRoom's item1 to item7. Pressing an item makes it the selected one, whose number
 * PrincessRoom's zoom, rotate and flip handlers read from GameManager, and shows btnbar with those
 * edit buttons enabled. The item then follows the pointer and stays where it is let go.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(BoxCollider))]
public class Drag1_room_decoration : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        GameManager.Instance.item_room_decoration = int.Parse(gameObject.name.Substring("item".Length));
        PrincessRoom room = FindObjectOfType<PrincessRoom>();
        room.btnbar.SetActive(true);
        room.zoombtn_in.GetComponent<Button>().enabled = true;
        room.zoombtn_out.GetComponent<Button>().enabled = true;
        room.left_btn.GetComponent<Button>().enabled = true;
        room.right_btn.GetComponent<Button>().enabled = true;
        room.flip_btn.GetComponent<Button>().enabled = true;
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
    }
}
