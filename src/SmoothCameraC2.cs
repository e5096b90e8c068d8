using UnityEngine;

/// <summary>
/// Same follow camera, driven by MODE_CAMERA2.CAMERA_MODE2 and its pos_*2 and rot_y2 statics.
/// </summary>
public class SmoothCameraC2 : MonoBehaviour {

public Transform target; // Объект, за которым следует эта камера
public float distance = 10.0f; // Дистанция камеры до объекта
public float height = 5.0f; // Высота
public float heightDamping = 2.0f; // Демпфирование высоты
public float rotationDamping = 3.0f; // Демпфирование поворота

		
		// Use this for initialization
		void Start () {
		
	}
	
	// Update is called once per frame
	void LateUpdate () {

		// Убедитесь, что цель назначена
		if (!target)
			return;



		// Presets are reapplied every frame; Inspector values hold only for modes outside 0..10.
		if (MODE_CAMERA2.CAMERA_MODE2 == 0) 
		{
			distance = 7.1f;
			height = 1.9f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			// Statics a mode does not set keep the value from the previous mode.
			MODE_CAMERA2.pos_x2 = 0f ; //Позиция на время откатывания
			// Mode 0 here uses pos_y2 1.5, unlike the 2.3 of the first camera.
			MODE_CAMERA2.pos_y2 = 1.5f; //Позиция на время откатывания
			MODE_CAMERA2.pos_z2 =0f; //Позиция на время откатывания
			MODE_CAMERA2.rot_y2 = 0; //Углы поворота на время откатывания камеры
			
		
		}
		
		if (MODE_CAMERA2.CAMERA_MODE2 ==1) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA2.pos_x2=-2.299135f; //Позиция на время откатывания
			MODE_CAMERA2.pos_y2 = 1.5f ; //Позиция на время откатывания
			MODE_CAMERA2.pos_z2 =-0.04459775f; //Позиция на время откатывания
			MODE_CAMERA2.rot_y2 =0; //Углы поворота на время откатывания камеры
		}
		
		if (MODE_CAMERA2.CAMERA_MODE2 == 2) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			// Modes 2..8 step rot_y2 through 45, 90, 135, 180, -135, -90, -45 degrees.
			MODE_CAMERA2.rot_y2 = 45.0f; //Углы поворота на время откатывания камеры
			// Mode 2 resets only pos_z2; pos_x2 and pos_y2 stay from the previous mode.
			MODE_CAMERA2.pos_z2 = 0 ;
			
		}
		
		if (MODE_CAMERA2.CAMERA_MODE2 == 3) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA2.rot_y2 = 90f; //Углы поворота на время откатывания камеры
		
		}
		
        if (MODE_CAMERA2.CAMERA_MODE2 == 4) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
		
			MODE_CAMERA2.rot_y2 =135f; //Углы поворота на время откатывания камеры
			MODE_CAMERA2.pos_z2 =2f;
		}		
		
if (MODE_CAMERA2.CAMERA_MODE2 == 5) 
		{
			distance = 7;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			MODE_CAMERA2.rot_y2 = 180f; //Углы поворота на время откатывания камеры
			
			MODE_CAMERA2.pos_x2 = 0f ; //Позиция на время откатывания
			MODE_CAMERA2.pos_y2 = 1; //Позиция на время откатывания
			MODE_CAMERA2.pos_z2 =0f; //Позиция на время откатывания
			
		
		}		
		
		
		
		
		
if(MODE_CAMERA2.CAMERA_MODE2 == 6) 
		{
			distance = 5;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			MODE_CAMERA2.pos_x2 = 2.299135f; //Позиция на время откатывания
			MODE_CAMERA2.pos_y2 = 1.176988f; //Позиция на время откатывания
			MODE_CAMERA2.pos_z2 =-0.04459775f; //Позиция на время откатывания
			MODE_CAMERA2.rot_y2 = -135f; //Углы поворота на время откатывания камеры
		}
		
		
		if(MODE_CAMERA2.CAMERA_MODE2 == 7) 
		{
			distance = 5;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
		MODE_CAMERA2.rot_y2 = -90; //Углы поворота на время откатывания камеры
			
		}   
		
		
		if(MODE_CAMERA2.CAMERA_MODE2 == 8) 
		{
			distance = 5;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
		    MODE_CAMERA2.rot_y2 =-45; //Углы поворота на время откатывания камеры
			
		}     
		
		
		
		if(MODE_CAMERA2.CAMERA_MODE2 == 9) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA2.pos_x2=2.299135f; //Позиция на время откатывания
			MODE_CAMERA2.pos_y2 = 1.176988f; //Позиция на время откатывания
			MODE_CAMERA2.pos_z2 =-0.04459775f; //Позиция на время откатывания
			MODE_CAMERA2.rot_y2 = 0; //Углы поворота на время откатывания камеры
		}
		
		if(MODE_CAMERA2.CAMERA_MODE2 == 10) 
		{
			distance = 5;
			// Mode 10 lifts the camera 15.5 units above the target for a near top-down view.
			height = 15.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA2.rot_y2 = 0; //Углы поворота на время откатывания камеры
			
			MODE_CAMERA2.pos_x2=0f; //Позиция на время откатывания
			MODE_CAMERA2.pos_y2 = 1f; //Позиция на время откатывания
			MODE_CAMERA2.pos_z2 =0f; //Позиция на время откатывания
		}
			

		
		// Вычислите текущий угол поворота и высоты
// вокруг и вдоль оси Y
var wantedRotationAngle = target.eulerAngles.y;
// Height tracks target Y, not its tilt, so slopes do not pitch the camera.
var wantedHeight = target.position.y + height;

var currentRotationAngle = transform.eulerAngles.y;
var currentHeight = transform.position.y;

// Демпфирование угла поворота вокруг оси Y
currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

// Демпфирование высоты
currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

// Преобразование угла обратно в кватенион
var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

// Установить позицию камеры
transform.position = target.position;
// With distance 5 and yaw 0 the camera ends 5 units behind the target on -Z before height is set.
transform.position -= currentRotation * Vector3.forward * distance;

// Установите высоту
transform.position = new Vector3 (transform.position.x,currentHeight, transform.position.z);

// Всегда смотрите на цель
transform.LookAt (target);
	}
}
