/*
 * Writes the score to the text label after each frame's updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

    public int score;
    public Text textoScore;

    void LateUpdate()
    {
        textoScore.text = "Score: " + score;
    }
}
