using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen with animation label.
/// </summary>	
public class LoadingScreen : MonoBehaviour
{
	/// <summary>
	/// The instance.
	/// </summary>
	public static LoadingScreen Instance;
	
	/// <summary>
	/// Если <b>TRUE</b> - при смене сцены экран не сбросится
	/// </summary>
	public bool dontDestroy = false;
	
	/// <summary>
	/// Basic <b>GameObject</b> with items loading screen GUI.
	/// </summary>
	public GameObject loadingScreen;
	
	/// <summary>
	/// The loading label.
	/// </summary>
	public UILabel loadingLabel;
	
	/// <summary>
	/// Если <b>TRUE</b> - объект показан.
	/// </summary>
	public bool isShown = false;
	
	/// <summary>
	/// Время анимации.
	/// </summary>
	public float labelUpdateTime = 1.0f;
	
	/// <summary>
	/// Текст сообщения
	/// </summary>
	public string labelPerfix = "Loading";
	
	private float labelUpdateTimer = 0;
	private int currentPoints = 0;
	private int maxPoints = 3;
	
	
	void Awake ()
	{
		if (dontDestroy) {
			// The object is marked persistent before the duplicate check, so a duplicate is marked
			// and then destroyed.
			DontDestroyOnLoad (gameObject);
			
			if (Instance != null) {
				Destroy (gameObject);
			} else {
				Instance = this;
			}
					
		} else {
			Instance = this;
		}
		
		loadingScreen.SetActive (false);
		
		loadingLabel.text = labelPerfix;
	}
	
	void Update ()
	{
		// Shows and hides itself by checking Application.isLoadingLevel on every frame.
		if (Application.isLoadingLevel && !isShown) {
			Show ();
		} else if (!Application.isLoadingLevel && isShown) {
			Hide ();
		}
	}

	
	/// <summary>
	/// Показ объекта
	/// </summary>
	public void Show ()
	{
		loadingScreen.SetActive (true);
		isShown = true;
		loadingLabel.text = labelPerfix;
	}

	/// <summary>
	/// Спрятать объект
	/// </summary>
	public void Hide ()
	{	
		loadingScreen.SetActive (false);
		isShown = false;
		labelUpdateTimer = 0;
		loadingLabel.text = labelPerfix;
		currentPoints = 0;
		StopCoroutine ("LabelUpdate");	
	}
	
	public IEnumerator LabelUpdate ()
	{
		
		// With maxPoints 3, the label goes prefix, ".", "..", "..." and back to prefix, one step
		// per labelUpdateTime.
		yield return new WaitForSeconds (labelUpdateTime);
		currentPoints++;
		if (currentPoints > maxPoints) {
			currentPoints = 0;
			loadingLabel.text = labelPerfix;
		} else {
			loadingLabel.text += ".";
		}
		
		// Restarts itself by name, so each step runs as a new coroutine on this component.
		StartCoroutine ("LabelUpdate");
	}
}
