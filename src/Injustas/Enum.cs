/*
 * Declares the ModoDeJuego, Personajes and UnlockCondition enums with default values counted from
 * zero in declaration order, so reordering or inserting members changes their numbers.
 */
using UnityEngine;


namespace Injustas{
	public enum ModoDeJuego{
		Normal,
		Olimpico,
		Callejero,
		Retro,
		Caracoles
	}
	
	public enum Personajes{
		John,
		Lianne,
		Emma,
		Chuck,
		KT,
		Jose,
		MTf,	//Mutant female
		MTm,	//Mutant male
	}
	
	public enum UnlockCondition{
	/// <summary>
	/// NONE is value zero, so an unassigned UnlockCondition field defaults to it.
	/// </summary>
	NONE,
	Velocidad,
	Equilibrio,
	SaltarAlOtro,
	TodosALaCabeza,
	SinArmas,
	CaracolesSinArmas,
	Partidas_1,
	Partidas_3,
	Partidas_10,
	Caracoles,
	Corona,
	TodasLasArmas,
	Olimpico,
	SinglePlayer,
	AllSinglePlayer
	}

}
