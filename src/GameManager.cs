/*
 * Holds the values the mini-games share. It is a plain class, not a MonoBehaviour, so the one
 * instance made by the Instance getter lives outside any scene and keeps its values across scene
 * loads.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager ();
			}
			return instance;
		}
	}

	public Vector3 is_old_position;
	public int count, thingsCount, clr_room_decoration, item_room_decoration;
	public bool z_in_room_decoration, z_out_room_decoration, r_down_room_decoration, r_up_room_decoration;
	public bool scenechange_room_decoration, scenechange2_room_decoration, scenechange3_room_decoration, scenechange4_room_decoration;
	public bool enterscen1_room_decoration, enterscen2_room_decoration, enterscen3_room_decoration, enterscen4_room_decoration;
}
