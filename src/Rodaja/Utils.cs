/*
 * Returns a random element of valores, each index equally likely.
 */
using UnityEngine;

namespace Rodaja
{
    public static class Utils
    {
        public static float Aleatorio(float[] valores)
        {
            return valores[Random.Range(0, valores.Length)];
        }
    }
}
