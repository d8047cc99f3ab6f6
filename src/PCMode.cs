/*
 * Draws a steering wheel texture with IMGUI and turns mouse drags on it into the shared static
 * wheelAngle, which Carscript reads to steer. Update starts a drag when the mouse is pressed
 * inside wheelPosition and accumulates the change in angle around wheelCenter while the button is
 * held. It clamps the angle to ±maximumAngle and, after release, returns it toward zero. OnGUI
 * rotates the drawing by the same angle. While Time.timeScale is 0, no new drag starts, the wheel
 * does not return, and nothing is drawn.
 */
using UnityEngine;

[System.Serializable]
public class PCMode : MonoBehaviour
{
    public float maximumAngle = 500;
    public float wheelSize = 256;
    public Vector2 wheelposa;
    public Vector2 deltaPivot = Vector2.zero;
	public float wheelFreeSpeed = 200;
	public Texture2D wheelTexture;
	public static float wheelAngle;
	
	bool wheelBeingHeld = false;
	Rect wheelPosition;
	Vector2 wheelCenter;
	float wheelTempAngle;
	
	public void  Start (){
		wheelBeingHeld = false;
		
		 // A 480x320 screen gets a wheel of height/2.3 (about 139 px) moved down 15 px; other
		 // screens use height/2. The rect's x and y are the screen size divided by wheelposa.
		 if(Screen.height==320 && Screen.width==480)
        {
		wheelPosition = new Rect(Screen.width / wheelposa.x,
								Screen.height / wheelposa.y + 15 , Screen.height/2.3f, Screen.height/2.3f);}
		
		else
			wheelPosition = new Rect(Screen.width / wheelposa.x,
								Screen.height / wheelposa.y , Screen.height/2, Screen.height/2);
		// GUI rects count y from the top while Input.mousePosition counts from the bottom, so the
		// centre's y is flipped into mouse space.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f,
								Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
								
		wheelAngle = 0;
		
		
		
		// Parkur.pb lowers the limit; Carscript divides by 7.5 or 11.25 to match.
		if(Parkur.pb)
			maximumAngle =250;
		if(!Parkur.pb)
			maximumAngle =375;
		
		
		
	}
	
	public float GetAngle (){
		return wheelAngle;
	}
	
	 public void  Update (){
		
		if(wheelBeingHeld){
			Vector2 mousePos;
			mousePos = Input.mousePosition;
			
			// Vector2.Angle is unsigned (0 to 180 from straight up), so the side of the centre the
			// mouse is on decides the sign of the change.
			float wheelNewAngle = Vector2.Angle(Vector2.up, mousePos - wheelCenter);
			
			// Ignores movement within 20 px of the centre, where the angle swings sharply, but
			// still updates wheelTempAngle below.
			if(Vector2.Distance(mousePos, wheelCenter) > 20)
			{
				if( mousePos.x > wheelCenter.x)
				{
					wheelAngle -= (wheelNewAngle - wheelTempAngle);
				} else	
					wheelAngle += (wheelNewAngle - wheelTempAngle);
			}
			
			if(wheelAngle > maximumAngle)
				wheelAngle = maximumAngle;
			else if(wheelAngle < -maximumAngle)
				wheelAngle = -maximumAngle;
			
			wheelTempAngle = wheelNewAngle;
			
			if(Input.GetMouseButtonUp(0))
				wheelBeingHeld = false;
		} else
		{
            if (Time.timeScale>0)
            {
                // The hit test flips mouse y back into GUI space to compare with wheelPosition.
                if (Input.GetMouseButtonDown(0)) if (wheelPosition.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
                {
                    wheelBeingHeld = true;
                    wheelTempAngle = Vector2.Angle(Vector2.up, Input.mousePosition - (Vector3)wheelCenter);
                }
                if (!Mathf.Approximately(0, wheelAngle))
                {
                    // Returns toward zero at wheelFreeSpeed degrees per second: at 200 and a 0.02
                    // s frame that is 4 degrees per frame. It snaps to 0 when less than one step
                    // remains.
                    float deltaAngle = wheelFreeSpeed * Time.deltaTime;

                    if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
                        wheelAngle = 0;
                    else if (wheelAngle > 0)
                        wheelAngle -= deltaAngle;
                    else
                        wheelAngle += deltaAngle;
                }
            }
		}
	}
	
	public void  OnGUI (){
		Matrix4x4 tempMatrix = GUI.matrix;
		
		// Rotates by -wheelAngle around the rect centre plus deltaPivot. The previous GUI.matrix
		// is restored afterwards so later GUI drawing is not rotated.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
        
        if(Time.timeScale>0)
            GUI.DrawTexture(wheelPosition, wheelTexture);
		
		
		GUI.matrix = tempMatrix;
	}
}
