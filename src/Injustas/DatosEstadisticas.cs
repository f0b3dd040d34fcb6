/*
 * A plain data holder for one player's match statistics: points, counts of falls and hits, and
 * balance, speed and pedalling-time values. The constructor sets every field to zero.
 */
namespace Injustas
{
    public class DatosEstadisticas
    {
        public float puntos;
        public int caidas;
        public int gallinazos;
        public float equilibrio;
        public float velocidad;
        public int pedaladas;
        public int cabeza;
        public float tiempoEntrePedaladas;

        public DatosEstadisticas()
        {
            puntos = 0;
            caidas = 0;
            gallinazos = 0;
            equilibrio = 0;
            velocidad = 0;
            pedaladas = 0;
            cabeza = 0;
            tiempoEntrePedaladas = 0;
        }
    }
}
