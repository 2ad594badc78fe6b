/*
 * Abstract base for a level component whose subclasses supply StartGame and StopGame. It switches
 * a fixed set of LevelObjects on or off together. It also keeps a list of objects queued for
 * deletion, which are destroyed and cleared in one call. Callers are expected to add objects as
 * they spawn them, remove any they keep, and flush the rest with DeleteAllObjectsToDelete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets
{
    public abstract class AGameLevel : MonoBehaviour
    {
        public bool IsPlay = false;
        private List<GameObject> ObjectsToDelete = new List<GameObject>();
        public GameObject[] LevelObjects;
        public float TimeInterval = 180;


        public abstract void StartGame();

        public abstract void StopGame();

        public void SetLevelObjectActive(bool Active)
        {
            for (int i = 0; i < LevelObjects.Length; i++)
                LevelObjects[i].SetActive(Active);
        }

        /// <summary>
        /// The linear scan compares by reference, so adding an object already in the list does
        /// nothing and the list holds no duplicates.
        /// </summary>
        public void AddObjectToDelete(GameObject Obj)
        {
            for (int i = 0; i < ObjectsToDelete.Count; i++)
            {
                if (ObjectsToDelete[i] == Obj)
                    return;
            }
            ObjectsToDelete.Add(Obj);

        }

        public void RemoveFromObjectsToDelete(GameObject Obj)
        {
            try
            {
                ObjectsToDelete.Remove(Obj);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Each pass destroys the head entry and then removes it even if Destroy threw, so the list
        /// always shrinks and the loop ends with it empty.
        /// </summary>
        public void DeleteAllObjectsToDelete()
        {
            while (ObjectsToDelete.Count > 0)
            {
                try
                {
                    Destroy(ObjectsToDelete[0]);
                }
                catch (Exception)
                {

                }
                ObjectsToDelete.RemoveAt(0);
            }
        }

    }
}
