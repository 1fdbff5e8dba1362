/*
 * Waits for an AsyncOperation or a nested IEnumerator on a throwaway GameObject, then fires a
 * callback. Create builds a new GameObject with this component. Do stores the callback and starts
 * the matching _WaitForDone coroutine. When the wait ends, the coroutine invokes the callback and
 * then destroys the GameObject, so each executor serves exactly one wait.
 */
using System;
using System.Collections;
using UnityEngine;

namespace jaltavex
{
    public class CoroutineExecutor : MonoBehaviour
    {
        public Action DoneCallback;

        void Start()
        {
            // Keeps the executor alive across scene loads, so a pending wait is not cut off by a
            // scene change.
            GameObject.DontDestroyOnLoad(this.transform.gameObject);
        }

        private void Do(AsyncOperation ao, Action callback)
        {
            DoneCallback = callback;
            StartCoroutine(_WaitForDone(ao));
        }

        private IEnumerator _WaitForDone(AsyncOperation ao)
        {
            // A null operation skips the wait; the callback still fires and the object is still
            // destroyed.
            if (ao != null)
            {
                while (!ao.isDone)
                {
                    // Yielding a plain value waits one frame, so isDone is polled once per frame.
                    yield return 1;
                }
            }

            if (DoneCallback != null)
            {
                DoneCallback();
            }
            GameObject.Destroy(this.gameObject);
            yield return 0;
        }

        private void Do(IEnumerator routine, Action callback)
        {
            DoneCallback = callback;
            StartCoroutine(_WaitForDone(routine));
        }

        private IEnumerator _WaitForDone(IEnumerator routine)
        {
            if (routine != null)
            {
                // Yielding an IEnumerator runs it as a nested coroutine and resumes only after it
                // finishes.
                yield return routine;
            }

            if (DoneCallback != null)
            {
                DoneCallback();
            }
            GameObject.Destroy(this.gameObject);
            yield return 0;
        }

        public static void Create(AsyncOperation ao, Action callback)
        {
            GameObject go = new GameObject();
            CoroutineExecutor comp = go.AddComponent<CoroutineExecutor>();
            if (comp != null)
            {
                comp.Do(ao, callback);
            }
        }

        public static void Create(IEnumerator routine, Action callback)
        {
            GameObject go = new GameObject();
            CoroutineExecutor comp = go.AddComponent<CoroutineExecutor>();
            if (comp != null)
            {
                comp.Do(routine, callback);
            }
        }
    }
}
