using UnityEngine;

public class GuiControl : MonoBehaviour {

	public GUIStyle welcomeLabel;
	public GUISkin customSkin;
	public Rect playGameRect;
	public Rect optionsRect;
	public Rect quitRect;
	public Rect FonarRect;
	public Rect SolnceRect;
	public Rect BuferFonariRect;

	private bool optionsMode;
	public GameObject _Bufer;
	public GameObject _Solnce;
	public float _bulletImpulse = 300;
	public float _shootDelay = 1;
 
	public new void Start () {
		// Looked up once by name, so these objects must exist when Start runs; if one is missing,
		// the Sun button throws a NullReferenceException.
		_Bufer = GameObject.Find("BuferFonari");
		_Solnce = GameObject.Find("Solnce");
	}

	public new void OnGUI () {
		// optionsMode selects which of the two menus is drawn and clicked this frame.
		if (optionsMode == false) {
			//главное меню, при запуске появляется меню с доступным вариантами выбора кнопками
			GUI.Label (new Rect (Screen.width /2, 0, 50, 20), "RealZD Simulator", welcomeLabel);
			// The title label above is drawn before the custom skin is set.
			GUI.skin = customSkin; // устанавливаем свой скин для кнопок
			// начать игру
			if (GUI.Button (playGameRect, "Новая игры"))
				Application.LoadLevel (0);
			// Солнце
			if(GUI.Button (SolnceRect, "ВКЛ/ВЫКЛ Солнце")) {
				_Solnce.active = !_Solnce.active;
			}
			// меню опций 
			if (GUI.Button (optionsRect, "Настройки"))
				optionsMode = true;
			//выход из игры
			if (GUI.Button (quitRect, "Выход"))
				// Закрываем игру.
				Application.Quit ();
		} else { // если мы в меню настроек
			// то имеем такиже кнопки, но с другими действиями
			GUI.Label (new Rect (Screen.width / 2, 0, 50, 20), "Options", welcomeLabel);
			GUI.skin = customSkin;
			GUI.Label (new Rect (270, 75, 50, 20), "Bullet Impulse");
			// Range 10–700. In the stub, a click at x=300 on this rect gives 10 + 250/500·690 =
			// 355.
			_bulletImpulse = GUI.HorizontalSlider (new Rect (50, 100, 500, 20), _bulletImpulse, 10F, 700F);
			GUI.Label (new Rect (560, 95, 50, 20), _bulletImpulse.ToString ());
			GUI.Label (new Rect (270, 125, 50, 20), "Shoot Delay");
			// Range 0.1–3. A click at the left edge, x=50, gives 0.1.
			_shootDelay = GUI.HorizontalSlider (new Rect (50, 150, 500, 20),_shootDelay, 0.1f, 3f);
			GUI.Label (new Rect (560, 145, 50, 20), _shootDelay.ToString ());
			if (GUI.Button (new Rect (20, 190, 100, 30), "<< Back"))
				//выходим из меню опций
				optionsMode = false;
		}
	}
}
