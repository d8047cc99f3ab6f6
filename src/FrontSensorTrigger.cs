/*
 * While this object's trigger overlaps a collider tagged "sensoron", the static sensoron flag
 * stays true; exiting the collider and Start both clear it.
 */
using UnityEngine;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class FrontSensorTrigger : MonoBehaviour
{
	/// <summary>
	/// There is one shared flag, so leaving any tagged collider clears it.
	/// </summary>
	[System.NonSerialized]
	public static  bool sensoron;
	
	public virtual  void  Start ()
	{
		FrontSensorTrigger.sensoron = false;
	}
	
	public virtual  void  OnTriggerEnter (Collider trigger)
	{
		if ( trigger.gameObject.tag == "sensoron" )
		{
			FrontSensorTrigger.sensoron = true;
		}
	}
	
	public virtual  void  OnTriggerExit (Collider trigger)
	{
		if ( trigger.gameObject.tag == "sensoron" )
		{
			FrontSensorTrigger.sensoron = false;
		}
	}
}
