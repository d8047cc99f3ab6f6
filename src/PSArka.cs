/*
 * Rear counterpart of FrontSensorTrigger: the static sensorarka flag is true while this trigger
 * overlaps a collider tagged "sensorarka". Start and each exit reset it.
 */
using UnityEngine;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class PSArka : MonoBehaviour
{
	/// <summary>
	/// Other scripts read and clear this flag; for example, LevelEditor resets it on restart and on
	/// next level.
	/// </summary>
	[System.NonSerialized]
	public static  bool sensorarka;
	
	public virtual  void  Start ()
	{
		PSArka.sensorarka = false;
	}
	
	public virtual  void  OnTriggerEnter (Collider trigger)
	{
		if ( trigger.gameObject.tag == "sensorarka" )
		{
			PSArka.sensorarka = true;
		}
	}
	
	public virtual  void  OnTriggerExit (Collider trigger)
	{
		if ( trigger.gameObject.tag == "sensorarka" )
		{
			PSArka.sensorarka = false;
		}
	}
}
