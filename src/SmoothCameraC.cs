using UnityEngine;

/// <summary>
/// Follow camera that trails behind the target with damped yaw and height, using presets picked by
/// MODE_CAMERA.CAMERA_MODE1.
/// </summary>
public class SmoothCameraC : MonoBehaviour {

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



		// Every preset is rewritten each frame, so Inspector values for distance, height and
		// damping are overridden whenever the mode is 0..10.
		if (MODE_CAMERA.CAMERA_MODE1 == 0) 
		{
			distance = 7.1f;
			height = 1.9f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			// These MODE_CAMERA statics are only written here; modes that skip one keep its value
			// from the previous mode.
			MODE_CAMERA.pos_x = 0f ; //Позиция на время откатывания
			MODE_CAMERA.pos_y = 2.3f; //Позиция на время откатывания
			MODE_CAMERA.pos_z =0f; //Позиция на время откатывания
			MODE_CAMERA.rot_y = 0; //Углы поворота на время откатывания камеры
			
		
		}
		
		if (MODE_CAMERA.CAMERA_MODE1 ==1) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA.pos_x=-2.299135f; //Позиция на время откатывания
			MODE_CAMERA.pos_y = 1.5f ; //Позиция на время откатывания
			MODE_CAMERA.pos_z =-0.04459775f; //Позиция на время откатывания
			MODE_CAMERA.rot_y =0; //Углы поворота на время откатывания камеры
		}
		
		if (MODE_CAMERA.CAMERA_MODE1 == 2) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			// Modes 2..8 step rot_y through 45, 90, 135, 180, -135, -90, -45 degrees around the
			// car.
			MODE_CAMERA.rot_y = 45.0f; //Углы поворота на время откатывания камеры
			// Mode 2 resets pos_z but keeps pos_x and pos_y from whichever mode came before.
			MODE_CAMERA.pos_z = 0 ;
			
		}
		
		if (MODE_CAMERA.CAMERA_MODE1 == 3) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA.rot_y = 90f; //Углы поворота на время откатывания камеры
		
		}
		
        if (MODE_CAMERA.CAMERA_MODE1 == 4) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
		
			MODE_CAMERA.rot_y =135f; //Углы поворота на время откатывания камеры
			MODE_CAMERA.pos_z =2f;
		}		
		
if (MODE_CAMERA.CAMERA_MODE1 == 5) 
		{
			distance = 7;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			MODE_CAMERA.rot_y = 180f; //Углы поворота на время откатывания камеры
			
			MODE_CAMERA.pos_x = 0f ; //Позиция на время откатывания
			MODE_CAMERA.pos_y = 1; //Позиция на время откатывания
			MODE_CAMERA.pos_z =0f; //Позиция на время откатывания
			
		
		}		
		
		
		
		
		
if(MODE_CAMERA.CAMERA_MODE1 == 6) 
		{
			distance = 5;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			MODE_CAMERA.pos_x = 2.299135f; //Позиция на время откатывания
			MODE_CAMERA.pos_y = 1.176988f; //Позиция на время откатывания
			MODE_CAMERA.pos_z =-0.04459775f; //Позиция на время откатывания
			MODE_CAMERA.rot_y = -135f; //Углы поворота на время откатывания камеры
		}
		
		
		if(MODE_CAMERA.CAMERA_MODE1 == 7) 
		{
			distance = 5;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
		MODE_CAMERA.rot_y = -90; //Углы поворота на время откатывания камеры
			
		}   
		
		
		if(MODE_CAMERA.CAMERA_MODE1 == 8) 
		{
			distance = 5;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
		    MODE_CAMERA.rot_y =-45; //Углы поворота на время откатывания камеры
			
		}     
		
		
		
		if(MODE_CAMERA.CAMERA_MODE1 == 9) 
		{
			distance = 5f;
			height = 2.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA.pos_x=2.299135f; //Позиция на время откатывания
			MODE_CAMERA.pos_y = 1.176988f; //Позиция на время откатывания
			MODE_CAMERA.pos_z =-0.04459775f; //Позиция на время откатывания
			MODE_CAMERA.rot_y = 0; //Углы поворота на время откатывания камеры
		}
		
		
		
		
		
		if(MODE_CAMERA.CAMERA_MODE1 == 10) 
		{
			distance = 5;
			// Mode 10 lifts the camera 15.5 units above the target for a near top-down view.
			height = 15.5f;
			heightDamping = 1.5f; // Демпфирование высоты
			rotationDamping = 1.5f; // Демпфирование поворота
			
			MODE_CAMERA.rot_y = 0; //Углы поворота на время откатывания камеры
			
			MODE_CAMERA.pos_x=0f; //Позиция на время откатывания
			MODE_CAMERA.pos_y = 1f; //Позиция на время откатывания
			MODE_CAMERA.pos_z =0f; //Позиция на время откатывания
		}
		
		
		// Вычислите текущий угол поворота и высоты
// вокруг и вдоль оси Y
var wantedRotationAngle = target.eulerAngles.y;
// Height follows the target position, not its tilt, so slopes do not pitch the camera.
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
// Steps back along the damped yaw; with distance 5 and yaw 0 the camera sits 5 units behind on -Z
// before height is applied.
transform.position -= currentRotation * Vector3.forward * distance;

// Установите высоту
transform.position = new Vector3 (transform.position.x,currentHeight, transform.position.z);

// Всегда смотрите на цель
transform.LookAt (target);
	}
}
