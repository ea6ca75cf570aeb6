/*
 * Drives a wheeled car from input on every physics step. The X axis moves a steering counter,
 * contadordesegundos, that persists between steps with the flags giroder, giroizq and neutro. That
 * counter sets the steer angles of RuedaDI and RuedaDD and the rotation of Volante. Buttons A and
 * B set the motor torque of all four wheel colliders, and button R brakes them. OnGUI shows the
 * latest axis values and the speed.
 */
using System;
[Serializable]
public class MovimientoCoche : UnityEngine.MonoBehaviour
{
	public UnityEngine.WheelCollider RuedaTI;

	public UnityEngine.WheelCollider RuedaTD;

	public UnityEngine.WheelCollider RuedaDI;

	public UnityEngine.WheelCollider RuedaDD;

	public int Aceleracion = 300;

	public int AceleracionTotal;

	public int Velocidad;

	public int VelocidadMax = 1000;

	public UnityEngine.Transform RotacionDI;

	public UnityEngine.Transform RotacionDD;

	public float angulo = 7.5f;

	public int anguloGiroizq;

	public int anguloGiroder;

	public int desaceleracion = 80;

	public float contadordesegundos;

	public float contadordesegundos2;

	public bool giroder;

	public bool giroizq;

	public bool neutro;

	public UnityEngine.Transform CentroDD;

	public UnityEngine.Vector3 vector;

	public UnityEngine.Transform Volante;

	public bool freno;

	public object X;

	public object Y;

	public virtual void Start()
	{
		// Places the centre of mass at a fixed local point 0.5 units below the body's origin,
		// before the first FixedUpdate runs.
		transform.GetComponent<UnityEngine.Rigidbody>().centerOfMass = new UnityEngine.Vector3(- 0.3f, - 0.5f, 0.2f);
	}

	public virtual void FixedUpdate()
	{
		X = (UnityEngine.Input.GetAxis("EjeX"));
		Y = (UnityEngine.Input.GetAxis("EjeY"));
		// Reversing from the other direction or from neutral takes two steps: the first step only
		// clears the old state and the counter, and the next step starts the turn.
		if (!(UnityEngine.Input.GetAxis("EjeX")<=0))
		{
			if (!giroizq && !neutro)
			{
				giroder = true;
			}
			else
			{
				giroizq = false;
				contadordesegundos = 0;
				neutro = false;
			}
		}
		else
		{
			if (!(UnityEngine.Input.GetAxis("EjeX")>=0))
			{
				if (!giroder && !neutro)
				{
					giroizq = true;
				}
				else
				{
					giroder = false;
					contadordesegundos = 0;
					neutro = false;
				}
			}
			else
			{
				giroder = false;
				giroizq = false;
				// The counter is zeroed on every neutral step, so each return-to-centre step below
				// starts from a counter of plus or minus one deltaTime.
				contadordesegundos = 0;
				neutro = true;
			}
		}
		if (giroder)
		{
			// The counter grows by 1.75 per second up to 6, so a full turn takes about 3.4 s and
			// ends at 7.5 × 6 = 45°, with the other wheel at (int)49.5 = 49°.
			if (!(contadordesegundos>=6))
			{
				contadordesegundos += (UnityEngine.Time.deltaTime * 1.75f);
				anguloGiroder = (int)(angulo * contadordesegundos);
				anguloGiroizq = (int)(anguloGiroder * 1.1f);
				// The wheel mesh turns 6.75 times the steer angle, so 45° gives −303.75° about z.
				Volante.localEulerAngles = new UnityEngine.Vector3(0, 0, - anguloGiroder * 6.75f);
			}
			else
			{
				contadordesegundos = 6;
			}
		}
		else
		{
			if (giroizq)
			{
				if (!(contadordesegundos>=6))
				{
					contadordesegundos += (UnityEngine.Time.deltaTime * 1.75f);
					// Casting to int truncates toward zero, so −45 × 1.1 = −49.5 becomes −49.
					anguloGiroizq = (int)(angulo * - contadordesegundos);
					anguloGiroder = (int)(anguloGiroizq * 1.1f);
					Volante.localEulerAngles = new UnityEngine.Vector3(0, 0, - anguloGiroizq * 6.75f);
				}
				else
				{
					contadordesegundos = 6;
				}
			}
			else
			{
				if (neutro)
				{
					if (anguloGiroder>2)
					{
						contadordesegundos -= UnityEngine.Time.deltaTime;
						// With deltaTime 0.02, the counter is −0.02 and the step is −0.2025.
						// Truncation then turns 45 into 44, so the angle drops about one degree
						// per step.
						anguloGiroder = (int)(anguloGiroder + (angulo * contadordesegundos * 1.35f));
						anguloGiroizq = (int)(anguloGiroder * 1.1f);
						Volante.localEulerAngles = new UnityEngine.Vector3(0, 0, - anguloGiroder * 6.75f);
					}
					else
					{
						if (anguloGiroizq<- 2)
						{
							contadordesegundos += UnityEngine.Time.deltaTime;
							anguloGiroizq = (int)(anguloGiroizq + (angulo * contadordesegundos * 1.35f));
							anguloGiroder = (int)(anguloGiroizq * 1.1f);
							Volante.localEulerAngles = new UnityEngine.Vector3(0, 0, - anguloGiroizq * 6.75f);
						}
						else
						{
							// Angles within ±2° snap straight to zero.
							anguloGiroder = 0;
							anguloGiroizq = 0;
							contadordesegundos = 0;
							Volante.localEulerAngles = new UnityEngine.Vector3(0, 0, - anguloGiroder * 6.75f);
						}
					}
				}
			}
		}
		if (UnityEngine.Input.GetButton("ButtonA"))
		{
			AceleracionTotal = 80;
			// Velocidad is the body's speed in km/h: its metres per second times 3.6.
			Velocidad = (int)(UnityEngine.Mathf.Abs(GetComponent<UnityEngine.Rigidbody>().velocity.magnitude) * 3.6f);
			Velocidad = (int)UnityEngine.Mathf.Round(Velocidad);
		}
		else
		{
			if (UnityEngine.Input.GetButton("ButtonB"))
			{
				AceleracionTotal = - 80;
				Velocidad = (int)(UnityEngine.Mathf.Abs(GetComponent<UnityEngine.Rigidbody>().velocity.magnitude) * 3.6f);
				Velocidad = (int)UnityEngine.Mathf.Round(Velocidad);
			}
			else
			{
				AceleracionTotal = 0;
				Velocidad = (int)(UnityEngine.Mathf.Abs(GetComponent<UnityEngine.Rigidbody>().velocity.magnitude) * 3.6f);
				Velocidad = (int)UnityEngine.Mathf.Round(Velocidad);
			}
		}
		// freno is written later in this step, so this check uses the R state from the previous
		// step.
		if (UnityEngine.Mathf.Abs(Velocidad)<VelocidadMax && !freno)
		{
			RuedaTI.motorTorque = AceleracionTotal;
			RuedaTD.motorTorque = AceleracionTotal;
			RuedaDI.motorTorque = AceleracionTotal;
			RuedaDD.motorTorque = AceleracionTotal;
		}
		else
		{
			RuedaTI.motorTorque = 0;
			RuedaTD.motorTorque = 0;
			RuedaDI.motorTorque = 0;
			RuedaDD.motorTorque = 0;
		}
		if (UnityEngine.Input.GetButton("ButtonR"))
		{
			RuedaTI.brakeTorque = desaceleracion;
			RuedaTD.brakeTorque = desaceleracion;
			RuedaDI.brakeTorque = desaceleracion;
			RuedaDD.brakeTorque = desaceleracion;
		}
		else
		{
			RuedaTI.brakeTorque = 0;
			RuedaTD.brakeTorque = 0;
			RuedaDI.brakeTorque = 0;
			RuedaDD.brakeTorque = 0;
		}
		// This overrides the brake torque set just above: holding R cuts the motor and brakes at
		// 80 × 30 = 2400.
		if (UnityEngine.Input.GetButton("ButtonR"))
		{
			freno = true;
			RuedaTI.motorTorque = 0;
			RuedaTD.motorTorque = 0;
			RuedaDI.motorTorque = 0;
			RuedaDD.motorTorque = 0;
			RuedaTI.brakeTorque = desaceleracion * 30;
			RuedaTD.brakeTorque = desaceleracion * 30;
			RuedaDI.brakeTorque = desaceleracion * 30;
			RuedaDD.brakeTorque = desaceleracion * 30;
		}
		else
		{
			freno = false;
		}
		// Each visual pivot copies its collider's steer angle as a y rotation.
		RuedaDI.steerAngle = anguloGiroizq;
		RuedaDD.steerAngle = anguloGiroder;
		RotacionDI.localEulerAngles = new UnityEngine.Vector3(0, RuedaDI.steerAngle, 0);
		RotacionDD.localEulerAngles = new UnityEngine.Vector3(0, RuedaDD.steerAngle, 0);
	}

	public virtual void OnGUI()
	{
		// X and Y are boxed floats from the most recent FixedUpdate.
		UnityEngine.GUI.Box(new UnityEngine.Rect(200, 200, 120, 60), "X: " + X + "\n Y: " + Y + "\n Velocidad: " + Velocidad);
	}
}
