/*
 * Drives one player's weapon arm. Each frame while play is allowed, it rotates a helper object by
 * stick input, a random wobble and a recoil term, then copies that rotation onto this transform.
 * Touching a trigger tagged "Escoba" sets descontrol to 1, which fades to zero over one second,
 * weakening the stick and adding a push whose sign depends on the player. The weapon prefab is
 * spawned under manoArma at Start, or later through the tutorial. When a snail is linked, the
 * weapon collider's horizontal reach decides whether the snail is scared.
 */
using UnityEngine;

public class ControlEscoba2 : Controlador
{

    public bool control=true;
	public float fuerza=10.0f;
	GameObject arm;
	public GameObject manoArma;
	public int numJugador;
	bool tengoArma;

	float meneillo;
	float meneoParcial;
	float vertical;

	public float descontrol;
	public GameObject caracol;
    public int frame;

    ManagerTutorial tutorial;
    GameObject aux;
    Collider2D colliderArma;

    public Quaternion debugRotation;
    public Quaternion debugRotation2;
    public Caracol escrip;

    override public void Start(){
        base.Start();
		// The player number comes from the layer. Player 2 is mirrored on x, which is why its push
		// and its reach test below use the opposite sign.
		if (gameObject.layer.Equals(LayerMask.NameToLayer("Personaje2"))){
			numJugador=2;
			transform.localScale=new Vector3(-1.0f,1.0f,1.0f);
		} else {
			numJugador=1;
		}

        tutorial = FindObjectOfType<ManagerTutorial>();
        // Outside the tutorial the weapon appears at once; with a tutorial present it waits for
        // tutorial part 2 in Update.
        if (tutorial == null){
		    InstanciarArma(partida.Arma(numJugador - 1));
        }

        // Rotation is accumulated on this separate object and copied onto the transform in Update.
        aux = new GameObject();
        aux.transform.rotation = transform.rotation;

        frame = 0;

        if(caracol != null)
        {
            escrip = caracol.GetComponent<Caracol>();
        }

        if (!partida.Monociclo())
        {
            GestorArmas.Instance.QueueUnlock(Injustas.UnlockCondition.Caracoles, "Logro: ¡Caracoles!");
            // The weapon collider is looked up 0.25 s later by EncuentraArma. colliderArma stays
            // null until then, and Update skips the snail check while it is.
            Invoke("EncuentraArma", 0.25f);            
        }

        InicializaInput(numJugador);
    }

    private void EncuentraArma()
    {
        // Takes the first child of the ControlEscoba2 found on this object or its children, and
        // uses the first Collider2D at or below that child.
        GameObject arma = GetComponentInChildren<ControlEscoba2>().gameObject.transform.GetChild(0).gameObject;
        this.colliderArma = arma.GetComponentInChildren<Collider2D>();
    }

    void InstanciarArma(Object armaInstanciar)
	{
		// A null prefab means no weapon, and tengoArma stays false.
		if (armaInstanciar == null)
			return;

		tengoArma=true;
		arm=(GameObject)Instantiate(armaInstanciar,
		                            manoArma.transform.position,
		                            transform.rotation);
        arm.transform.SetParent(manoArma.transform, true);
		// The layer is set on the weapon and its direct children only; deeper descendants keep
		// their own layer.
		arm.layer = LayerMask.NameToLayer("Personaje" + numJugador);
		arm.transform.localScale=new Vector3(1.0f,1.0f,1.0f);

		foreach (Transform child in arm.transform) {
			child.gameObject.layer = LayerMask.NameToLayer("Personaje"+numJugador);
		}
	}

    void TutorialInstanciaArma()
    {
        InstanciarArma(partida.Arma(numJugador - 1));
    }

	// Update is called once per frame
	void Update ()
    {
        // The IsInvoking check stops a pending TutorialInstanciaArma from being queued again every
        // frame during its 0.5 s delay.
        if(tutorial != null && tutorial.parteDelTutorial == 2 && !tengoArma && !IsInvoking())
        {
            Invoke("TutorialInstanciaArma", 0.5f);
            tutorial.teletransporta();
        }

		if (partida.control || Injustas.Manager.principio){
	        if (descontrol > 0.0f){
				descontrol-=Time.deltaTime;
			} else {
				descontrol=0.0f;
			}

			// Example: input 1 with descontrol 0.25 gives vertical 0.75.
			vertical = input.vertical*(1.0f-descontrol);

			// meneillo is a random budget in [-2000, 2000], spent 20 per frame in the direction of
			// its sign, and redrawn once |meneillo| ≤ 20. A budget of 600 gives 30 frames of +20.
			if (Mathf.Abs(meneillo)<=20.0f) {
				meneillo=Random.Range(-2000.0f, 2000.0f);
			}
			meneoParcial=20.0f*Mathf.Sign(meneillo);
			meneillo-=meneoParcial;

			if (numJugador==1){
				// Degrees this frame, for fuerza 10, vertical 1, descontrol 0.5, meneoParcial 20
				// and dt 0.02: (10 + 150 + 20) × 0.02 = 3.6. Player 2 subtracts the recoil term
				// instead.
				aux.transform.Rotate(Vector3.forward, (fuerza*vertical+descontrol*300.0f+meneoParcial)*Time.deltaTime);
			} else {
				aux.transform.Rotate(Vector3.forward, (fuerza*vertical-descontrol*300.0f+meneoParcial)*Time.deltaTime);
			}
            transform.rotation = aux.transform.rotation;

            this.frame++;

            debugRotation = aux.transform.rotation;
            debugRotation2 = transform.rotation;

            if(caracol != null && this.colliderArma != null)
            {
                Vector3 brazo = colliderArma.bounds.center;
                if(numJugador == 1)
                {
                    // Reach of more than 2 units in front of the body scares the snail: right of
                    // it for player 1, left for the mirrored player 2.
                    if (brazo.x > transform.position.x + 2.0f)
                    {
                        escrip.Asusta();
                    }
                    else
                    {
                        escrip.desAsusta();
                    }
                }
                else
                {
                    if (brazo.x < transform.position.x - 2.0f)
                    {
                        escrip.Asusta();
                    }
                    else
                    {
                        escrip.desAsusta();
                    }
                }
            }
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.CompareTag("Escoba")){
			// Any Escoba trigger resets the recoil to full, even in the middle of an earlier
			// recoil.
			descontrol=1.0f;
		}

	}
}
