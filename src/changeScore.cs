/*
 * Holds the score and its label; other scripts reach it through the static instance, and each
 * addPoints call adds 100 and redraws the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeScore : MonoBehaviour
{
    public static changeScore instance;
    public Text scoreText;
    int score = 0;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        scoreText.text = "SCORE:" + score.ToString();
    }

    public void addPoints()
    {
        score += 100;
        scoreText.text = "SCORE:" + score.ToString();
    }
}
