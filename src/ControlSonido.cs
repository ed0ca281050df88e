/*
 * Sets this object's audio volume to 0.75 or 0 from the GameStatus music flag. It does this in
 * Awake if GameStatus.gameStatus is already set, and otherwise in Start, after every Awake in the
 * scene has run.
 */
using UnityEngine;

// Sirve para controlar la musica de ambiente central, presente en todos los niveles
public class ControlSonido : MonoBehaviour {

	public static ControlSonido controlSonido;
	private bool controlado;

	void Awake () {
		controlSonido=this;
		if (GameStatus.gameStatus!=null){ // se esta yendo a Main
			controlado=true;
			if (GameStatus.gameStatus.musica){
				OnMusica ();	
			}else{
				OffMusica ();
			}
		}
		else controlado=false;
		
	}

	void Start (){
		if (!controlado){
			if (GameStatus.gameStatus.musica){
				OnMusica ();	
			}else{
				OffMusica ();
			}
		}
	}

	public void OffMusica (){
		audio.volume=0;
	}
	
	public void OnMusica (){
		audio.volume=0.75f;
	}
}
