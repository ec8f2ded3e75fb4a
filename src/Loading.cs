/*
 * Loops a three-dot loading animation. Each coroutine waits, grows its dot to full scale and
 * shrinks it back to zero over one second, then starts the next coroutine, so Dot1 fires at 0 s,
 * Dot2 at 0.3 s, Dot3 at 0.5 s and Dot1 again at 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Loading : MonoBehaviour
{
    public string SceneName;
    public GameObject Dot1;
    public GameObject Dot2;
    public GameObject Dot3;

    void Start ()
    {
        StartCoroutine (Dot_1 (0f));
    }

    IEnumerator Dot_1(float delay)
    {
        yield return new WaitForSeconds (delay);
        Dot1.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.5f).OnComplete (() =>
        {
            Dot1.transform.DOScale (new Vector3 (0f, 0f, 0f), 0.5f);
        });
        StartCoroutine (Dot_2 ());
    }

    IEnumerator Dot_2()
    {
        yield return new WaitForSeconds (0.3f);
        Dot2.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.5f).OnComplete (() =>
        {
            Dot2.transform.DOScale (new Vector3 (0f, 0f, 0f), 0.5f);
        });
        StartCoroutine (Dot_3 ());
    }
    IEnumerator Dot_3()
    {
        yield return new WaitForSeconds (0.2f);
        Dot3.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.5f).OnComplete (() =>
        {
            Dot3.transform.DOScale (new Vector3 (0f, 0f, 0f), 0.5f);
        });
        // Passing control back to Dot_1 with a 1 s delay keeps the chain running until this
        // component's GameObject is disabled or destroyed.
        StartCoroutine (Dot_1 (1f));
    }


}
