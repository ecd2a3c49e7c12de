/*
 * Turns player input into a steering value that other code reads through GetAngle. With
 * STEERING_TYPE 0 it shows a wheel that is dragged by mouse or touch and springs back to zero when
 * released. The other types drive the same wheelAngle from the two halves of a screen area or from
 * device tilt. Update changes wheelAngle and OnGUI only draws it. Start must run first: it sets
 * INSTANCE and fills the rectangles and centre that the input code reads.
 */
using UnityEngine;

public class HUD_SteerWheel : MonoBehaviour
{
	public Texture2D wheelTexture;
	public float wheelAngle;
	public float maximumAngle = 500;
	bool wheelBeingHeld = false;

	public float wheelSize = 256;

	const float scale = 1;
	
	Rect wheelPosition;
	/// <summary>
	/// Hit area for grabbing the wheel, in GUI coordinates with y measured from the top: the
	/// wheel's top-left corner, at 1.5 times its size.
	/// </summary>
	Rect wheelTouchPosition;
	/// <summary>
	/// Wheel centre in screen coordinates with y up, so it compares directly with touch and mouse
	/// positions.
	/// </summary>
	Vector2 wheelCenter;
	/// <summary>
	/// Unsigned angle from straight up to the pointer in the previous frame; each frame adds the
	/// change from it to wheelAngle.
	/// </summary>
	float wheelTempAngle;

	public Vector2 deltaPivot = Vector2.zero;
	
	public float wheelFreeSpeed = 200;

	public static HUD_SteerWheel INSTANCE;
	
	public bool visible = true;

	Touch androidTouch;

	void Start()
	{
		INSTANCE = this;

		StartPCButtons();



        wheelSize *= LevelSettings.getScaleY();

		wheelBeingHeld = false;
		wheelPosition = new Rect(10*LevelSettings.getScaleY(), Screen.height - wheelSize - 10*LevelSettings.getScaleY(), wheelSize, wheelSize);
		wheelTouchPosition = new Rect(10*LevelSettings.getScaleY(), Screen.height - wheelSize - 10*LevelSettings.getScaleY(), wheelSize*1.5f, wheelSize*1.5f);
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);

		wheelAngle = 0;
	}
	void Update()
	{
		if(GameSettings.STEERING_TYPE == 0)
		{
			if(Application.platform == RuntimePlatform.Android)
				onAndroid();
			else
				onPC();
		}
		else
		{
			DrawButton();
		}
	}
	
	int fingerId = -1;
	Touch touchFinger;
	
	void OnGUI()
	{
		if(!visible){
			return;
		}
		if(GameSettings.STEERING_TYPE == 0)
		{
			Matrix4x4 matrixBackup = GUI.matrix;
			
			// Rotates by the negative of wheelAngle about the rectangle centre shifted by
			// deltaPivot, then restores GUI.matrix so later GUI calls are drawn unrotated.
			GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
			GUI.DrawTexture(wheelPosition, wheelTexture);
			
            GUI.matrix = matrixBackup;
        }
		else if(GameSettings.STEERING_TYPE == 1)
		{
			DrawTextures();
		}
	}
	void onAndroid()
	{
		
		
		int touchCount = Input.touchCount;
		//Android platform
		for(int i=0; i<touchCount; i++)
		{
			Touch t = Input.GetTouch(i);
			if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
			{
				if(t.fingerId == fingerId)
				{
					fingerId = -1;
				}
			}
		}
		
		
		if(fingerId == -1)
		{
			for(int i=0; i<touchCount; i++)
			{
				Touch t = Input.GetTouch(i);

				if(t.phase == TouchPhase.Began)
				{
					// Touch y is flipped to top-origin to match the hit rectangle, and the first
					// beginning touch inside it takes the wheel.
					if(wheelTouchPosition.Contains(new Vector2(t.position.x,Screen.height - t.position.y)))
					{
						fingerId = t.fingerId;
						touchFinger = t;
						wheelTempAngle = Vector2.Angle(Vector2.up, new Vector2(t.position.x - wheelCenter.x, t.position.y - wheelCenter.y));
						break;
					}			
				}
			}
			
			// The wheel returns toward zero. At 200 deg/s and 0.02 s per frame the step is 4, so
			// an angle of 3 snaps to 0; that return also skips drag handling for this frame.
			if(!Mathf.Approximately(0,wheelAngle))
			{
				float freeSpeed = wheelFreeSpeed * Time.deltaTime;
				
				if(Mathf.Abs(freeSpeed) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
					return;
				}
				
				if(wheelAngle > 0)
				{
					wheelAngle -= freeSpeed;
				}
				else wheelAngle += freeSpeed;
			}
		}
		
		
		if(fingerId > -1)
		{
			Vector2 converterPosition = new Vector2(0,0);
			for(int i=0; i<touchCount; i++)
			{
				Touch t = Input.GetTouch(i);

				if(t.fingerId == fingerId)
				{
					converterPosition = t.position;
				}
			}
			
			// Vector2.Angle is unsigned (0 to 180), so the pointer's side picks the sign: right of
			// centre subtracts the change, left adds it. For example, right of centre, going from
			// 30 to 40 lowers wheelAngle by 10.
			float angle = Vector2.Angle(Vector2.up, converterPosition - wheelCenter);
			
			// Near the centre the angle swings wildly, so no rotation is applied there, but the
			// reference angle is still updated below.
			if(Vector2.Distance(converterPosition,wheelCenter) > 20)
			{
				if(converterPosition.x > wheelCenter.x)
				{
					wheelAngle -= angle - wheelTempAngle;
				}
				else
				{
					wheelAngle += angle - wheelTempAngle;
				}
			}
			
			if(wheelAngle > maximumAngle)
				wheelAngle = maximumAngle;
			else if(wheelAngle < -maximumAngle)
				wheelAngle = -maximumAngle;
			
			wheelTempAngle = angle;
		}
	}
	void onPC()
	{
		if(wheelBeingHeld)
		{
			Vector2 converterPosition = Input.mousePosition;
			float angle = Vector2.Angle(Vector2.up, converterPosition - wheelCenter);
			
			if(Vector2.Distance(converterPosition,wheelCenter) > 20)
			{
				if(converterPosition.x > wheelCenter.x)
				{
					wheelAngle -= angle - wheelTempAngle;
				}
				else
				{
					wheelAngle += angle - wheelTempAngle;
				}
			}
			
			if(wheelAngle > maximumAngle)
				wheelAngle = maximumAngle;
			else if(wheelAngle < -maximumAngle)
				wheelAngle = -maximumAngle;
			
			wheelTempAngle = angle;
			
			if(Input.GetMouseButtonUp(0))
				wheelBeingHeld = false;
		}
		else
		{
			if(Input.GetMouseButtonDown(0))
			{
				if(wheelTouchPosition.Contains(new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y)))
				{
					wheelBeingHeld = true;
					wheelTempAngle = Vector2.Angle(Vector2.up, new Vector2(Input.mousePosition.x - wheelCenter.x, Input.mousePosition.y - wheelCenter.y));
				}
			}
			
			if(!Mathf.Approximately(0,wheelAngle))
			{
				float freeSpeed = wheelFreeSpeed * Time.deltaTime;
				
				if(Mathf.Abs(freeSpeed) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
					return;
				}
				
				if(wheelAngle > 0)
				{
					wheelAngle -= freeSpeed;
				}
				else wheelAngle += freeSpeed;
			}
		}
	}
	
	/// <summary>
	/// Normalised steering, from -steerPower to +steerPower: wheelAngle -250 with maximumAngle 500
	/// and steerPower 1.2 gives 0.6. Gives 0 when no instance exists.
	/// </summary>
	public static float GetAngle()
	{
		if(!INSTANCE)
			return 0;
		return -(INSTANCE.wheelAngle / INSTANCE.maximumAngle) * INSTANCE.steerPower;
	}

	int steerType = 1;


	public float steerPower = 1.2f;
	
	public float axisValue = 1f;
	private const float accelerateSpeed = 5;
	public float responseSpeed = 3;
	public float returnToCentreSpeed = 3;

    Rect rect = new Rect(0, 0, 750, 340);
	public float marginRight = 10;
	float marginBottom;
	
	
	public Texture2D backTexture;

	static float power;
	float accelerate;
	
	/// <summary>
	/// Places the scaled 750 by 340 button area against the bottom of the screen, offset from the
	/// left by marginRight and up by marginBottom.
	/// </summary>
	private void StartPCButtons(){



		rect.width *= LevelSettings.getScaleY();
		rect.height *= LevelSettings.getScaleY();

		rect.x = 0;
        rect.y = Screen.height - rect.y * LevelSettings.getScaleY();

		rect.x = rect.x;
		rect.y -= rect.height;
		rect.x += marginRight;
		rect.y -= marginBottom;
		
	}

	void DrawTextures()
	{
		GUI.DrawTexture(new Rect(rect.x, rect.y, rect.width, rect.height), backTexture);
	}


	void DrawButton()
	{
		
		// 180 is the rate for returning to zero with no touch. A touch on the left half sets 80
		// and one on the right half sets -80, and the last matching touch wins.
		responseSpeed = 180f;
        bool gotTouch = false;

		int count = Input.touchCount;
		for(int i=0; i<count;++i)
		{
			Touch t = Input.GetTouch(i);
			
			
			if(inRect(t.position.x, Screen.height - t.position.y, new Rect(rect.x, rect.y, rect.width/2, rect.height)))
			{
				responseSpeed = 80f;
				gotTouch = true;
			}
			else if(inRect(t.position.x, Screen.height - t.position.y, new Rect(rect.x + rect.width/2, rect.y, rect.width/2, rect.height)))
			{
				responseSpeed = -80f;
				gotTouch = true;
			}
		}
		
		
		if(gotTouch)
		{
			// MoveTowards steps responseSpeed times 3.5 degrees per second, and a negative step
			// moves away from the target. So the right half lowers wheelAngle, while the left half
			// raises it up to 180.
			wheelAngle = Mathf.MoveTowards(wheelAngle, 180, responseSpeed * Time.deltaTime * 3.5f);
		}
		else
		{
			wheelAngle = Mathf.MoveTowards(wheelAngle, 0, responseSpeed * Time.deltaTime * 3.5f);
		}
		
		
		if(GameSettings.STEERING_TYPE == 2)
		{
			// Tilt replaces any touch result: acceleration.x 0.5 gives -108.
			wheelAngle = -Input.acceleration.x * 180 * 1.2f;
		}
		
		if(wheelAngle > maximumAngle)
			wheelAngle = maximumAngle;
		
		if(wheelAngle < -maximumAngle)
			wheelAngle = -maximumAngle;
	}

	bool inRect(float px, float py, Rect rec)
	{
		if(px < rec.x + rec.width && px > rec.x && 
		   py < rec.y + rec.height && py > rec.y)
			return true;
		return false;
	}

}
