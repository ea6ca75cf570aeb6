using System;
using System.Globalization;
using UnityEngine;

// Does Unity's part: puts the car together as a scene would, calls Start, then runs one physics
// step (FixedUpdate and OnGUI) for each line of standard input.
public static class Programa
{
	public static void Main()
	{
		MovimientoCoche coche = ConstruirCoche();
		string linea;
		while ((linea = Console.ReadLine()) != null)
		{
			Paso(coche, linea);
		}
	}

	public static MovimientoCoche ConstruirCoche()
	{
		GameObject cuerpo = new GameObject();
		cuerpo.AddComponent<Rigidbody>();
		MovimientoCoche coche = cuerpo.AddComponent<MovimientoCoche>();
		coche.RuedaTI = new GameObject().AddComponent<WheelCollider>();
		coche.RuedaTD = new GameObject().AddComponent<WheelCollider>();
		coche.RuedaDI = new GameObject().AddComponent<WheelCollider>();
		coche.RuedaDD = new GameObject().AddComponent<WheelCollider>();
		coche.RotacionDI = new GameObject().transform;
		coche.RotacionDD = new GameObject().transform;
		coche.Volante = new GameObject().transform;
		coche.Start();
		return coche;
	}

	// A token velocidad=value sets the body's speed in metres per second, which stays until set
	// again, as no physics runs here; other tokens Name=value set an axis, any other token is a
	// held button.
	public static void Paso(MovimientoCoche coche, string linea)
	{
		Input.ejes.Clear();
		Input.botones.Clear();
		foreach (string token in linea.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] partes = token.Split('=');
			if (partes.Length == 2)
			{
				float valor = float.Parse(partes[1], CultureInfo.InvariantCulture);
				if (partes[0] == "velocidad")
				{
					coche.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, valor);
				}
				else
				{
					Input.ejes[partes[0]] = valor;
				}
			}
			else
			{
				Input.botones.Add(token);
			}
		}
		coche.FixedUpdate();
		Console.WriteLine("RuedaDI: " + coche.RuedaDI.steerAngle + " RuedaDD: " + coche.RuedaDD.steerAngle + " Volante: " + coche.Volante.localEulerAngles.z + " Motor: " + coche.RuedaTI.motorTorque + " Freno: " + coche.RuedaTI.brakeTorque);
		coche.OnGUI();
	}
}
