using UnityEngine;
using System.Collections;

/// <summary>
/// NGUI button <b>DELEGATE</b> to load level after the OnClick.
/// </summary>
[AddComponentMenu("NGUI/Examples/Load Level On Click Async")]
public class LoadLevelOnClickAsync : MonoBehaviour
{
	/// <summary>
	/// Level that will be loaded.
	/// </summary>
	public string levelName;
	
	/// <summary>
	/// Raises the click event.
	/// </summary>
	void OnClick ()
	{ 
		// An empty or null levelName makes the click do nothing.
		if (!string.IsNullOrEmpty (levelName)) {
			StartCoroutine (LoadNewLevel ());
		}
	}
	
	/// <summary>
	/// Load the specified level asynchronously.
	/// </summary>
	IEnumerator LoadNewLevel ()
	{
		AsyncOperation async = Application.LoadLevelAsync (levelName);
		
		// The level loads even without a LoadingScreen; the label animation and the wait happen
		// only when one exists.
		if(LoadingScreen.Instance) {
				
			StartCoroutine(LoadingScreen.Instance.LabelUpdate());
			
			yield return async;
				
		}
	}
}
