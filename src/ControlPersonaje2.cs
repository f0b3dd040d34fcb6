/*
 * Controls one rider's body physics. Each FixedUpdate it may add a random wobble to the angular
 * velocity, turn horizontal input into spin, and pull the tilt back toward upright. It also
 * records balance time and top speed in ControlEstadisticas. Difficulty from GameManager sets the
 * input strength and the upright pull. Outside monocycle matches, the hinge joint is connected to
 * the snail body.
 */
using UnityEngine;

public class ControlPersonaje2 : Controlador
{
	public int numJugador;
	ControlEstadisticas estadisticas;

    public Animator anim;

	public float fuerza=1000f;
	Rigidbody2D rb;

	public Rigidbody2D caracol;

	float meneillo;
	float meneoParcial;

	float desequilibrio;
	float equilibrio=0.01f;

	HingeJoint2D enlace;

	float vel;

    public float factor;

	override public void Start(){
        base.Start();
		estadisticas = ControlEstadisticas.Instance;
        enlace = GetComponent<HingeJoint2D>();
        if (!partida.Monociclo()){
			enlace.connectedBody = caracol;
		}

        factor = 6.0f;

		if (gameObject.layer.Equals(LayerMask.NameToLayer("Personaje2"))){
			numJugador=2;
			transform.localScale=new Vector3(-1.0f,1.0f,1.0f);
		} else {
			numJugador=1;
		}
		name="Personaje"+numJugador;
		int layerPersonaje = LayerMask.NameToLayer("Personaje"+numJugador);

		rb = GetComponent<Rigidbody2D> ();
        
		// This is the wobble step per physics frame. With a budget of up to ±8000, one direction
		// can last about 266 steps.
		desequilibrio=30.0f;

        // Facil also strengthens the upright pull from 0.01 to 0.015; the other levels keep 0.01.
        // Dificultades is indexed from zero.
        switch (GameManager.Instance.Dificultades[numJugador - 1])
        {
            case Injustas.Dificultad.Facil:
                fuerza = 25.0f;
                equilibrio = 0.015f;
                break;
            case Injustas.Dificultad.Medio:
                fuerza = 25.0f;
                break;
            case Injustas.Dificultad.Dificil:
                fuerza = 35.0f;
                break;
            case Injustas.Dificultad.Original:
                fuerza = 35.0f;
                break;
        }

        InicializaInput(numJugador);
	}

    void FixedUpdate()
    {
		// In monocycle matches the wobble also runs during the intro (principio).
		if (partida.control || (Injustas.Manager.principio && partida.Monociclo())) {
			Desequilibrate();
		}

		Movimiento ();
		if(Injustas.Manager.principio || (!partida.control && !Injustas.Manager.principio && !anim.GetBool("Pierde"))){
			Endereza();
		}

		// Once control ends and the rider hasn't lost, the pull rises to 0.08, so it straightens
		// faster.
		if (!partida.control && !anim.GetBool("Pierde") && !Injustas.Manager.principio) {
			equilibrio = 0.08f;
		}

		if (partida.control) {
			Vertical ();
			Velocidad ();
			// Extra upright pull during play, except in monocycle matches on Dificil or Original,
			// where none is added here.
			if(!partida.Monociclo()
				|| GameManager.Instance.Dificultades[numJugador-1]==Injustas.Dificultad.Facil
			    || GameManager.Instance.Dificultades[numJugador-1]==Injustas.Dificultad.Medio
			){
				Endereza ();
			}
		}
	}
	void Velocidad(){
		vel=rb.velocity.x;
		if (Mathf.Abs(vel)>estadisticas.GetVelocidad(numJugador-1)){
			estadisticas.SetVelocidad(numJugador-1, Mathf.Abs(vel));
		}
	}

	void Vertical(){
		// Tilt is measured both ways around 0/360, so 350° counts as 10° and lies within the 15°
		// window.
		if (Mathf.Min(transform.eulerAngles.z, 360-transform.eulerAngles.z)<15.0f){
			estadisticas.SumaEquilibrio(numJugador-1, Time.deltaTime);
		}
	}

	public void Teletransportado(){
		transform.eulerAngles=new Vector3(0.0f, 0.0f, 0.0f);
	}

	public void Endereza(){
		// LerpAngle moves the fraction equilibrio of the shortest arc each call: a 40° tilt at
		// 0.01 becomes 39.6°.
		transform.eulerAngles=new Vector3(0.0f, 0.0f, Mathf.LerpAngle(transform.eulerAngles.z, 0.0f, equilibrio));
	}
	void Movimiento(){
		if (partida.control || Injustas.Manager.principio){
			anim.SetBool("Pedaleo", (Mathf.Abs(rb.velocity.x)>3.0f));
			float mov=input.horizontal;
			anim.SetFloat("Hor", mov*2.0f);
			if (numJugador==2){
				anim.SetFloat("Hor", -mov*2.0f);
			}
			if (mov>0.1){
				// Beyond the 0.1 dead zone, each physics step while held changes angular velocity
				// by fuerza, so spin keeps building. Positive input subtracts, giving clockwise
				// spin.
				rb.angularVelocity-=fuerza;
			} else if (mov<-0.1){
				rb.angularVelocity+=fuerza;
			}
		} else {
			if (anim.speed>1.0f){
				anim.speed-=1.0f*Time.deltaTime;
			}
		}
	}

	void Desequilibrate(){
		if (Mathf.Abs(meneillo)<=desequilibrio) {
			meneillo=Random.Range(-8000.0f,8000.0f);
		}
		meneoParcial=desequilibrio*Mathf.Sign(meneillo);
		meneillo-=meneoParcial;

		// With meneoParcial 30 and dt 0.02, this adds 10 × 30 × 0.02 = 6 degrees per second in one
		// step.
		rb.angularVelocity += 10.0f*meneoParcial*Time.deltaTime;
	}
}
