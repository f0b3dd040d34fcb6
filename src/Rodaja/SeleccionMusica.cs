/// <summary>
/// Enum to stare all the enums.
/// </summary>
namespace Rodaja{
	
	/// <summary>
	/// Ordinals start at zero; appending keeps existing serialized selections valid.
	/// </summary>
	public enum SeleccionMusica{
		Menu,
		Partida,
		Street,
		Olimpico
	}
}
