/*
 * Pops a tip in by scaling it from 0 to 1 over 0.5 s, keeps it up for 3 s, then hides it and
 * resets its scale to zero. Close cuts this short at any stage by killing the tween and the
 * pending wait.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Tips : MonoBehaviour
{
    private Tweener tweener;

    public void Play()
    {
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        tweener = transform.DOScale(1f, 0.5f).OnComplete(OnPlayerComplete);
    }

    public void OnPlayerComplete()
    {
        StartCoroutine(PlayOver());
    }

    IEnumerator PlayOver()
    {
        yield return new WaitForSeconds(3f);
        DoClose();
    }

    void DoClose()
    {
        gameObject.SetActive(false);
        transform.localScale = Vector3.zero;
    }

    public void Close()
    {
        if (tweener != null)
        {
            tweener.Kill();
            tweener = null;
        }
        StopAllCoroutines();
        DoClose();
    }
}
