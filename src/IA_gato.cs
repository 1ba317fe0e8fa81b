/*
 * Drives the cat's movement, facing and animation clip each frame from a set of flags, most of
 * them static so other scripts can start actions. A tap on the ground while no action is active
 * sets a point for the cat to run or walk to. An action flag turns the cat toward an object and
 * steps it forward until it is inside a small square around that object, which starts a timed
 * state. One shared countdown, tempocutucada, ends those states. When it reaches zero, most flags
 * reset and the cat returns to idle. Clicking the cat starts a short random poke.
 */
using UnityEngine;

public class IA_gato : MonoBehaviour
{
public int smooth = 0;
Vector3 targetPosition;
public float speed;
public Vector3 dir;
public float dist;
public float move;
/// <summary>
/// A tap clears this, and within Update only the timer reset sets it again. While it is false, the
/// default idle clip is not forced, so the arrival variant can show.
/// </summary>
public bool entrou = false;
public static bool comendo = false;
public static bool chamou;
public static bool arranhar;

public static bool dormindo;
public static bool deitado;
public static bool play;
public static bool deitar =false;
public static bool clicoupata = false;
public static bool clicoupataorelha = false;

public static bool clicouplano = false;
public static bool cInicio = false;
public static bool sentado = false;
public static bool chamando = false;

public GameObject comidaRacao;
public GameObject comidaAgua;
public GameObject arranhador;
public GameObject cama;
public GameObject inicio;



/// <summary>
/// Clip index for the crossfade chain: each value from 1 to 19 picks one clip, and any other value
/// starts none. Several blocks write it in one frame, and the last write wins.
/// </summary>
public int animacao;

 public static  float fome;
 public GameObject[] andar;

//Rotação
public GameObject esquerda;
public  GameObject direita;

public GameObject casa;

public GameObject Ocamera;

public float TAndar = 3.5f;
public int RAndar = 5;

public bool cutucada = false;
 /// <summary>
 /// Shared countdown in seconds. Each active timed state subtracts deltaTime, so two states at once
 /// drain it twice as fast. Reaching zero triggers the reset near the end of Update.
 /// </summary>
 public static float tempocutucada;

 public int Randomcutucada;
 public static bool brincar = false;
 public GameObject bolinha;
 public static bool brincarB; 
 public GameObject disco;
 public static bool brincarD;


 public static bool Pdireita = false;
 public static bool Pesquerda = false;
 public static bool ROTACAO = false;
 
 public static bool Mdireita = false;
 public static bool Mesquerda = false;
 
 public static bool comer = false; 
 public static bool beber = false;

 public static bool entendiado = false;
 public static bool relaxado = false;

 public float velFrent = 0;
 public float velGirar = 0;

 
 public Vector3 DistV;
 public Quaternion rotQ;
 /// <summary>
 /// Half-widths of square XZ boxes around a target. Inside rmaxF the cat keeps stepping forward,
 /// and inside rminF it has arrived.
 /// </summary>
 public float rmaxF;
public float rmedF;
 public float rminF;
 
public bool seguir;
	
	void Start ()
	{
		entrou = true;
		speed = 0.1f;
		targetPosition = transform.position;
	relaxado = true;
	tempocutucada= 1.7f;
	fome = 54;
	animacao = 2;
	seguir = true;
	rmaxF = 35;
	rmedF = 5;
		rminF = 0.1f;
	}

	
	// Update is called once per frame
	void Update ()
	{
		if(entrou == true && !cutucada && !clicoupata &&!clicoupataorelha  && !comer && !deitar &&!deitado &&!cInicio&&!chamando&&!chamou && !brincarB && !Bolinha.segurando && !play && !beber && !arranhar ){
animacao = 2;
		}
		
		// Tap-to-move is skipped during any action and while sitting, but a poke does not stop it.
		if(!clicoupata && !clicoupataorelha && !comer && !deitar &&!deitado &&!cInicio &&!sentado &&!chamando&&!chamou && !brincarB && !Bolinha.segurando && !play && !beber && !arranhar){
	
			if(clicouplano == true && Input.GetKeyDown(KeyCode.Mouse0)){ 
			
			entrou = false;
			
				smooth = 1;
				Plane playerPlane = new Plane(Vector3.up, transform.position);
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                float hitdist = 0.0f;
				if (playerPlane.Raycast (ray, out hitdist)) 
				{
					targetPosition = ray.GetPoint(hitdist);
					var targetRotation = Quaternion.LookRotation(targetPosition - transform.position);
					transform.rotation = targetRotation;
				}
			}
			
			// Steps at most speed*deltaTime and snaps once the rest fits in one step, so it never
			// overshoots. The speed chosen below applies from the next frame.
			dir = targetPosition - transform.position;
		dist = dir.magnitude;
	    move = speed * Time.deltaTime;
		
	   
	       if (dist <= move )
        {
            // snap to position
            transform.position = targetPosition;
        }
        else
        {
            transform.position += dir.normalized * move;
        }
			
				// Example: at 2 units away it runs at 0.5. At 0.3 away it walks at 0.3 and rolls
				// an idle variant from 1 to 3. Under 0.01 it shows the last roll and clears
				// clicouplano, so a new tap is needed.
				if(dist >= 0.5f){
     relaxado = false; entendiado = false;
      speed = 0.5f; //correndo
                  animacao = 5;
						} 
				else if(dist >= 0.01f &&  dist < 0.5f){
						Randomcutucada =  Random.Range(1,4);
						speed = 0.3f; // andando
			            animacao = 4;
						relaxado = false;
						entendiado = false;
				}else if( entrou == false){
						 animacao = Randomcutucada; // parado
               			relaxado = false;
						entendiado = false;
						clicouplano = false;
				}
		}else{
			// While an action holds the cat, the tap target stays on it, so it does not walk off when
			// the action ends.
			targetPosition = transform.position;
		}
		
		if(brincarB == true || brincarD == true){
			brincar = true;
		}else{
			brincar = false;
		}
		
		//animações
		if(ROTACAO == false){
		if(animacao == 1){
		        animation.CrossFade("A_idle"); // parado
		}  
			
		if(animacao == 2){
		       animation.CrossFade("B_idle"); // parado
		}  
		//animação parada
	   
		if(animacao == 3){
		       animation.CrossFade("C_idle"); // parado
		}
		if(animacao == 4){
		       animation.CrossFade("A_walk"); //andando super macio
		}  
		if(animacao == 5){
		       animation.CrossFade("A_run"); //correndo super rapido
		}  
		if(animacao == 6){
		       animation.CrossFade("A_play"); //brincar
		}  
		if(animacao == 7){
		       animation.CrossFade("B_picks"); //limpando Orelha
		}  
		if(animacao == 8){
		       animation.CrossFade("B_wash"); //lavar cabeça
		}  
		if(animacao == 9){
		       animation.CrossFade("A_eat"); //comer
		}  
		if(animacao == 10){
		       animation.CrossFade("A_walk"); //Menção
		}  
		//menção move a cabeça
		if(animacao == 11){
		       animation.CrossFade("AtoB"); //Pente
		}  
		if(animacao == 12){
		       animation.CrossFade("B_cry"); //chorando
		}  
		if(animacao == 13){
		       animation.CrossFade("A_jump_all"); //pula
		}  
		if(animacao == 14){
		       animation.CrossFade("A_nail_pole_start"); // arranhador começar
		}  
		if(animacao == 15){
		       animation.CrossFade("A_nail_pole_idle"); // arranhador
		}  
		if(animacao == 16){
		       animation.CrossFade("A_nail_pole_end"); // arranhador fim
		}  
		if(animacao == 17){
		       animation.CrossFade("C_Sleep"); // dormir 
		}  
		if(animacao == 18){
		       animation.CrossFade("D_idle");
		}	
		if(animacao == 19){
		       animation.CrossFade("E_idle");
		}	
}

//mover bola
if(brincarB == true){


// DistV points from the target to the cat. With several flags set, the later block overwrites it,
// in the order ball, start point, scratcher, bed, food, water.
DistV = transform.position - bolinha.transform.position;
rotQ = Quaternion.LookRotation (DistV);
}


//sentar sallada comanda
if(cInicio == true || chamando == true){
	

DistV = transform.position - inicio.transform.position;
rotQ = Quaternion.LookRotation (DistV);

}

//garra arraranhador
if(arranhar == true){

DistV = transform.position - arranhador.transform.position;
rotQ = Quaternion.LookRotation (DistV);

}

//cama
if(deitar == true){

DistV = transform.position - cama.transform.position;
rotQ = Quaternion.LookRotation (DistV);

}

//comida
if(comer == true){

DistV = transform.position - comidaRacao.transform.position;
rotQ = Quaternion.LookRotation (DistV);

}

//beber
if(beber == true){

DistV = transform.position - comidaAgua.transform.position;
rotQ = Quaternion.LookRotation (DistV);

}

//rotação
if(comer == true || deitar == true || cInicio == true || chamando == true || brincarB == true || beber == true || arranhar == true){

 var newRotation = transform.rotation;
 var eulerRotation = newRotation.eulerAngles;
 // rotQ looks away from the target, so adding 180 to its yaw faces the cat toward it. Only Y
 // changes; pitch and roll are kept.
 eulerRotation.y = rotQ.eulerAngles.y + 180; 
 newRotation.eulerAngles = eulerRotation;
 transform.rotation = newRotation;
}


//comer
if(comer == true && comendo == false ||beber == true && comendo == false){

				
// Arrival checks X and Z only and ignores height: with rminF at 0.1, both offsets must lie within
// ±0.1. The inner box sits inside the outer one, so the step below still runs on the arrival
// frame.
if(DistV.x <= rminF && DistV.x >= -rminF && DistV.z <= rminF && DistV.z >= -rminF){
comendo = true;
tempocutucada = 5;
}

	if(DistV.x <= rmaxF && DistV.x >= -rmaxF && DistV.z <= rmaxF && DistV.z >= -rmaxF){
	animacao = 4;
	
			transform.Translate (0, 0, 0.4f * Time.deltaTime); 
	}
	
}

//deitar
if(deitar == true){

				
if(DistV.x <= rminF && DistV.x >= -rminF && DistV.z <= rminF && DistV.z >= -rminF){
Debug.Log ("deitado" );
deitado = true;
deitar = false;
tempocutucada = 3;

}

	if(DistV.x <= rmaxF && DistV.x >= -rmaxF && DistV.z <= rmaxF && DistV.z >= -rmaxF){
	animacao = 4;
	
			transform.Translate (0, 0, 0.4f *  Time.deltaTime); 
	}
	
}




//cblocopata
if(cInicio == true){

				
if(DistV.x <= rminF && DistV.x >= -rminF && DistV.z <= rminF && DistV.z >= -rminF){
cInicio= false;
sentado = true;

}

	if(DistV.x <= rmaxF && DistV.x >= -rmaxF && DistV.z <= rmaxF && DistV.z >= -rmaxF){
	animacao = 4;
	
			transform.Translate (0, 0, 0.3f *  Time.deltaTime); 
	}
	
}

//chamar
if(chamando == true && chamou == false || arranhar == true && chamou == false){
		

// The call and the scratcher share this arrival. It clears both flags and starts the 1.3-second
// sequence driven by chamou.
if(DistV.x <= rminF && DistV.x >= -rminF && DistV.z <= rminF && DistV.z >= -rminF){
chamando = false;
arranhar = false;

chamou = true;
tempocutucada = 1.3f;

}

	if(DistV.x <= rmaxF && DistV.x >= -rmaxF && DistV.z <= rmaxF && DistV.z >= -rmaxF){
	animacao = 4;
	
			transform.Translate (0, 0, 0.3f *  Time.deltaTime); 
	}
	
}



//movement bolinha
if(brincarB == true && Bolinha.segurando == false  && play == false){

				
// Near the free ball it plays the jump clip and, because of the else, stops stepping. Farther away
// but within rmaxF, it runs at 0.5 units per second.
if(DistV.x <= rminF && DistV.x >= -rminF && DistV.z <= rminF && DistV.z >= -rminF){
					animacao = 13; // pular
Debug.Log ("brincar false" );
}

	else if(DistV.x <= rmaxF && DistV.x >= -rmaxF && DistV.z <= rmaxF && DistV.z >= -rmaxF){
	animacao = 5;
	
			transform.Translate (0, 0, 0.5f *  Time.deltaTime); 
	}
	
}

//mover bola method 2
if(brincarB == true && Bolinha.segurando == true  && play == false){

	if(DistV.x <= rmaxF && DistV.x >= -rmaxF && DistV.z <= rmaxF && DistV.z >= -rmaxF){
	animacao = 4;
	
			transform.Translate (0, 0, 0.3f *  Time.deltaTime); 
	}

				
if(DistV.x <= rminF && DistV.x >= -rminF && DistV.z <= rminF && DistV.z >= -rminF){
			play = true;
			Bolinha.segurando = false;
			tempocutucada = 1;
			Debug.Log ("animacao play" );
}
}



if(cutucada == true){
animacao = Randomcutucada;
			entendiado = false;
			relaxado = false;
			tempocutucada -= Time.deltaTime;
}

// Starting from 1.3, it shows clip 14 for about 1.2 seconds, then loops clip 15. Below 0.1 this
// branch stops subtracting, so the loop lasts until another branch drains the timer, such as the
// one below.
if(chamou == true){

			if(tempocutucada >= 0.1f){
			animacao = 14;
			 tempocutucada -= Time.deltaTime;
			}else{
			  animacao = 15;
			}
			}
			
			if(chamando == true && chamou == true){
			animacao = 16;
			 tempocutucada -= Time.deltaTime;
			}
			
			
			
			
			// These blocks run in order, so with several flags set the last one chooses the clip.
			// dormindo and sentado below override them all.
			if(clicoupata == true){
				animacao = 8;
			 tempocutucada -= Time.deltaTime;
			entendiado = false;
			relaxado = false;
			} 
			
			if(clicoupataorelha == true){
				animacao = 7;
			 tempocutucada -= Time.deltaTime;
			entendiado = false;
			relaxado = false;
			Debug.Log ("clicoumesmo" );
			} 
			if(comendo == true){
				animacao = 9;
			 tempocutucada -= Time.deltaTime;
			entendiado = false;
			relaxado = false;
			} 
			if(deitado == true){
				animacao = 3;
			 tempocutucada -= Time.deltaTime;
			entendiado = false;
			relaxado = false;
			}
			
			if(dormindo == true){
			 animacao = 17;
			}
			
			
			// When the bed countdown ends, the cat sleeps. The reset below refills the timer to 5
			// but clears neither deitado nor dormindo, so sleep lasts.
			if(deitado == true  && tempocutucada <= 0){
				dormindo = true;
			entendiado = false;
			relaxado = false;
			}
			
			
			
			if(play == true){
				animacao = 6;
			 tempocutucada -= Time.deltaTime;
			entendiado = false;
			relaxado = false;
			}
			
			if(play == true && tempocutucada <= 0){
			Bolinha.soltarbola = true;
			entendiado = false;
			relaxado = false;
			}
			
			// After eating, the cat heads back to the start point. The reset below does not clear
			// cInicio, so it survives this frame.
			if(comendo == true  && tempocutucada <= 0){
				comendo = false;
				cInicio = true;
			
			}
			
			// Ends pokes, paw clicks, eating, drinking, calls and play, and refills the timer to
			// 5. deitar, deitado, dormindo, cInicio, sentado, arranhar and the ball flags keep
			// their values.
			if(tempocutucada <= 0){
			cutucada = false;
			clicoupata = false;
			clicoupataorelha = false;
			entrou = true;
			comendo = false;
			
			             comer = false;
						 beber = false;
			             chamou = false;
						 chamando = false;
						 play = false;
			tempocutucada = 5;
			entendiado = false;
			relaxado = false;
			
			
			}
			
			if(sentado == true ){
			animacao = 2;
			}

	}


/// <summary>
/// Runs while the pointer is over this object's collider. A Fire1 press there starts a 1.7-second
/// poke with clip 6 or 7, since the int form of Random.Range excludes 8.
/// </summary>
void OnMouseOver () {
if (Input.GetButtonDown("Fire1")){
cutucada = true;
			 tempocutucada = 1.7f;
			Randomcutucada =  Random.Range(6,8);
			
			Debug.Log ("cutucou aranha" +Randomcutucada );
			}

}
}
