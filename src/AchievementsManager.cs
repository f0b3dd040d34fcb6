/*
 * Keeps per-character arcade victory counts in one live instance and turns them into weapon
 * unlocks. OnEnable claims the static Instance and destroys any other object that tries to claim
 * it, then allocates eight counters. AddArcadeVictory increments the counter picked by the
 * character's numeric value. ComprobarArcade queues unlocks on the scene's GestorArmas, based on
 * how many counters are nonzero.
 */
using UnityEngine;

using System.Linq;


public enum AchievementID {
    UJF_ARMAS,
    UJF_CORONA,
    UJF_EQUILIBRIO,
    UJF_MEDALLA,
    UJF_VELOCIDAD,
    UJF_CABEZA,
    UJF_SALTAR,
    
    UJF_SINGLEPLAYER,
    UJF_ALLSINGLEPLAYER,
}

public class AchievementsManager : MonoBehaviour {
    public static AchievementsManager Instance { get; private set; }

    private int[] arcadeVictories;

    private bool requestedStats;
    private bool statsValid;
    private bool storeStats;

    private int totalGamesPlayed;


    /// <summary>
    /// Counts characters with at least one win, not total wins; counters {2,0,1,0,0,0,0,0} give 2.
    /// </summary>
    private int arcadeComplete { get { return arcadeVictories.Count(victory => victory > 0); } }

#region Interfaz

    #region Unity

    public void OnEnable() {
        if ((Instance != null) && (Instance != this)) {
            Destroy(gameObject);
            return;
        }

        Instance = this;

        requestedStats = false;
        statsValid = false;
        storeStats = false;

        // Re-enabling the component allocates a fresh array, which clears all victory counts.
        arcadeVictories = new int[8];
    }



    #endregion

    public int TerminaUnaPartida() {
        totalGamesPlayed += 1;

        storeStats = true;
        return totalGamesPlayed;
    }

    public void ComprobarArcade() {
        GestorArmas gestor = GameObject.FindObjectOfType<GestorArmas>();

        if (arcadeComplete > 0) {
            gestor.QueueUnlock(Injustas.UnlockCondition.SinglePlayer, "Logro: Terminar el modo arcade con un personaje");
        }
        // Eight nonzero counters means every slot of the eight-element array holds a win.
        if (arcadeComplete >= 8) {
            gestor.QueueUnlock(Injustas.UnlockCondition.AllSinglePlayer, "Logro: Terminar el modo arcade con todos los personajes");
        }
    }

    #endregion


    public void Start() {

    }


    public void Update() {

    }
    

    public void AddArcadeVictory(Injustas.Personajes personaje) {
        Debug.Log("Arcade" + personaje);
        arcadeVictories[(int)personaje] += 1;

    }
}
