/*
 * Difficulty levels, with BEGIN and END as the first and last members around the four named
 * levels.
 */
namespace Injustas {
    
    public enum Dificultad {
        BEGIN,
        Facil,
        Medio,
        Dificil,
        Original,
        END
    }
}
