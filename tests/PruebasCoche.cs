/*
 * Drives a car from Programa.ConstruirCoche through Programa.Paso, one input line per step, and
 * checks the wheel angles, torques, centre of mass, speed and box text. Paso clears and refills
 * the shared Input state on each call, so each step sees only its own line.
 */
using System;
using System.IO;
using Xunit;

// One class, so the tests run one at a time: Input and the console are shared.
public class PruebasCoche
{
	private static MovimientoCoche Pasos(MovimientoCoche coche, string linea, int pasos)
	{
		for (int i = 0; i < pasos; i++)
		{
			Programa.Paso(coche, linea);
		}
		return coche;
	}

	/// <summary>
	/// Asserts the same motor and brake torque on all four wheels.
	/// </summary>
	private static void Motor(MovimientoCoche coche, float motor, float freno)
	{
		foreach (UnityEngine.WheelCollider rueda in new[] { coche.RuedaTI, coche.RuedaTD, coche.RuedaDI, coche.RuedaDD })
		{
			Assert.Equal(motor, rueda.motorTorque);
			Assert.Equal(freno, rueda.brakeTorque);
		}
	}

	[Fact]
	public void StartPoneElCentroDeMasa()
	{
		UnityEngine.Vector3 centro = Programa.ConstruirCoche().GetComponent<UnityEngine.Rigidbody>().centerOfMass;
		Assert.Equal((-0.3f, -0.5f, 0.2f), (centro.x, centro.y, centro.z));
	}

	[Fact]
	public void GiraHastaElTopeYVuelveACero()
	{
		// 180 steps are expected to be enough to reach the stop from either side, and to bring the
		// angles back to zero once the axis is released.
		MovimientoCoche coche = Pasos(Programa.ConstruirCoche(), "EjeX=1", 180);
		Assert.Equal((49f, 45f, -303.75f), (coche.RuedaDI.steerAngle, coche.RuedaDD.steerAngle, coche.Volante.localEulerAngles.z));
		Assert.Equal((49f, 45f), (coche.RotacionDI.localEulerAngles.y, coche.RotacionDD.localEulerAngles.y));
		Pasos(coche, "", 180);
		Assert.Equal((0f, 0f, 0f), (coche.RuedaDI.steerAngle, coche.RuedaDD.steerAngle, coche.Volante.localEulerAngles.z));
		Pasos(coche, "EjeX=-1", 180);
		Assert.Equal((-45f, -49f, 303.75f), (coche.RuedaDI.steerAngle, coche.RuedaDD.steerAngle, coche.Volante.localEulerAngles.z));
		Pasos(coche, "", 180);
		Assert.Equal((0f, 0f, 0f), (coche.RuedaDI.steerAngle, coche.RuedaDD.steerAngle, coche.Volante.localEulerAngles.z));
	}

	[Fact]
	public void ElOtroLadoLimpiaElGiroUnPaso()
	{
		MovimientoCoche coche = Pasos(Programa.ConstruirCoche(), "EjeX=1", 180);
		// The first step with the opposite axis is expected to leave the angles unchanged; only
		// the second clears them.
		Programa.Paso(coche, "EjeX=-1");
		Assert.Equal((49f, 45f), (coche.RuedaDI.steerAngle, coche.RuedaDD.steerAngle));
		Programa.Paso(coche, "EjeX=-1");
		Assert.Equal((0f, 0f), (coche.RuedaDI.steerAngle, coche.RuedaDD.steerAngle));
	}

	[Fact]
	public void AAvanzaBRetrocede()
	{
		MovimientoCoche coche = Programa.ConstruirCoche();
		// The speed is expected as 36 from -10 m/s, that is the magnitude 10 times 3.6; at 280
		// m/s, shown as 1008, the motor is expected to give no torque even with ButtonA held.
		Programa.Paso(coche, "velocidad=-10 ButtonA");
		Motor(coche, 80, 0);
		Assert.Equal(36, coche.Velocidad);
		Programa.Paso(coche, "ButtonB");
		Motor(coche, -80, 0);
		Programa.Paso(coche, "ButtonA ButtonB");
		Motor(coche, 80, 0);
		Programa.Paso(coche, "");
		Motor(coche, 0, 0);
		Programa.Paso(coche, "velocidad=280 ButtonA");
		Motor(coche, 0, 0);
		Assert.Equal(1008, coche.Velocidad);
	}

	[Fact]
	public void RFrenaYCortaElMotorUnPasoMas()
	{
		MovimientoCoche coche = Programa.ConstruirCoche();
		Programa.Paso(coche, "ButtonA ButtonR");
		Motor(coche, 0, 2400);
		Programa.Paso(coche, "ButtonA");
		Motor(coche, 0, 0);
		Programa.Paso(coche, "ButtonA");
		Motor(coche, 80, 0);
	}

	[Fact]
	public void LaCajaMuestraEjesYVelocidad()
	{
		TextWriter consola = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		Programa.Paso(Programa.ConstruirCoche(), "EjeX=1 EjeY=-1 velocidad=10");
		// Restored before the assertion, so a failure does not leave the console redirected for
		// later tests.
		Console.SetOut(consola);
		Assert.EndsWith("X: 1\n Y: -1\n Velocidad: 36" + Environment.NewLine, salida.ToString());
	}
}
