/*
 * Both menu animators stay frozen from Start until the left button is released over an object
 * named "Oyna" that a ray hits within 10000 units. Both then play at normal speed.
 */
using UnityEngine;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class Menu : MonoBehaviour
{
	public Animator AnimatorAnaMenu;
	
	public Animator AnimatorHaritaSecme;
	
	public virtual  void  Start ()
	{
		this.AnimatorAnaMenu.speed = 0;
		this.AnimatorHaritaSecme.speed = 0;
	}
	
	public virtual  void  Update ()
	{
		RaycastHit hit;
		Ray touch = Camera.main.ScreenPointToRay(Input.mousePosition);
		if ( Physics.Raycast(touch, out hit, 10000) )
		{
			if ( Input.GetMouseButtonUp(0) )
			{
				if ( hit.transform.name == "Oyna" )
				{
					print("a");
					this.AnimatorAnaMenu.speed = 1;
					this.AnimatorHaritaSecme.speed = 1;
				}
			}
		}
	}
}
