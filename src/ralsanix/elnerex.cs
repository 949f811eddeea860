/*
 * Gives scene scripts one static entry point for common effects: each call tweens or toggles a
 * component on a target object, and the class keeps no state of its own. Nearly every operation
 * comes in a pair. One overload takes a GameObject; the other takes a name and looks it up with
 * GameObject.Find on every call, so it searches the scene each time and fails when no active
 * object has that name. Motion, rotation and scaling are handed to iTween, which runs the tween on
 * the target over later frames while the call returns at once. Sounds and particle effects are
 * fixed scene objects found by hard-coded names, and the three IEnumerator methods only run when a
 * MonoBehaviour starts them as coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


namespace ralsanix
{
    /// <summary>
    /// Static methods only; nothing is stored between calls, so the only shared state is the scene
    /// objects found by name, such as the single "Hit_03" effect that hit moves around.
    /// </summary>
    public class elnerex 
    {
        //move global method
        public static void move(string str, float val_1, float val_2, float t)
        {
            // Tweens world x and y to the given values in t seconds at constant speed, leaving z
            // where it is. GameObject.Find returns null when no active object is named str, and
            // reading .gameObject on that null then throws.
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash(
            "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// obj.gameObject is the object itself, so this overload makes no lookup and works on
        /// inactive objects too.
        /// </summary>
        public static void move(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash(
            "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_x(string str, float val, float t)
        {
            // Only the x key is given, so iTween keeps the current y and z and moves along x
            // alone.
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash(
            "x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_x(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash(
            "x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash(
            "y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash(
            "y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        //move global method

        //rotate global method
        public static void rotate(string str, float val, float t)
        {
            // Turns toward an absolute z angle in degrees rather than by an offset; starting at z
            // 30, rotate(obj, 90, 1) sweeps 60 degrees in one second.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(
                 "z", val, "easetype", iTween.EaseType.linear, "time", t));

        }
        public static void rotate(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(
                 "z", val, "easetype", iTween.EaseType.linear, "time", t));

        }
        /// <summary>
        /// Spins around z without end. RotateBy reads the amount as turns of 360 degrees, and
        /// "speed" replaces a fixed duration, so each cycle's length grows with the amount. With
        /// val 1 a cycle ends exactly one full turn later, so restarting at the start angle is
        /// seamless and the spin looks continuous.
        /// </summary>
        public static void rotate_by(string str, float val)
        {
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash(
                 "z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));

        }
        public static void rotate_by(GameObject obj, float val)
        {
            iTween.RotateBy(obj.gameObject, iTween.Hash(
                 "z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));

        }
        //rotate global method
        //scale global method
        public static void scale(string str, float val_1, float val_2, float t)
        {
            // Tweens local scale x and y to absolute values in t seconds; the z scale is never
            // touched.
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash(
                 "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash(
                 "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash(
                  "x", val, "easetype", iTween.EaseType.linear, "time", t));

        }
        public static void scale_x(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash(
                  "x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_y(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash(
                        "y", val, "easetype", iTween.EaseType.linear, "time", t));

        }
        public static void scale_y(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash(
                         "y", val, "easetype", iTween.EaseType.linear, "time", t));

        }
        //scale global method
        //shake global method
        public static void shake(string str, float val_1, float val_2, float t)
        {
            // This is a rotation, not a movement. The object turns to the x and y angles over t
            // seconds, then the loop type snaps it back to its starting rotation and repeats,
            // which reads as a repeated wobble. No method in this class ends these looping tweens.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(
                    "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));

        }
        public static void shake(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(
                    "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));

        }

        public static void shake_x(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(
                    "x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_x(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(
                    "x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(
                            "y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(
                            "y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(
                                 "z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(
                        "z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        //shake_global method

        //collider global methods
        public static void col_on(string str)
        {
            // Acts on the 3D BoxCollider only. On an object without one, GetComponent returns null
            // and the assignment throws. A disabled collider takes part in no physics queries,
            // which is how col_off makes an object untouchable.
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_on(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        public static void col_off(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        //collider global methods

        //button global methods
        public static void but_off(string str)
        {
            // Disabling the tk2dButton component stops Unity calling its per-frame methods. Its
            // collider and sprite are left as they are, so the button still shows until but_on
            // enables it again.
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_off(GameObject obj)
        {
            obj.gameObject.GetComponent<tk2dButton>().enabled = false;

        }
        public static void but_on(string str)
        {
           
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        public static void but_on(GameObject obj)
        {

            obj.gameObject.GetComponent<tk2dButton>().enabled = true;

        }
        //button global methods

        //sprite global method
        public static void sprite_on(string str)
        {
            // Only the renderer is switched. The object stays active and its collider and scripts
            // keep running, so a hidden sprite can still be hit unless col_off is also called.
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_on(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        public static void sprite_off(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        //sprite global method

        //layer global method
        public static void layer(string str, int n)
        {
            // Sets the order within the renderer's current sorting layer, where a higher number
            // draws on top: layer(obj, 10) puts obj above a sprite at 5 in the same layer.
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        public static void layer(GameObject obj, int n)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;

        }
        //layer global method

        //particles global method
        public static IEnumerator particles_1()
        {
            // The sound and the first burst start in the same frame. Calling this method directly
            // only creates the iterator and plays nothing, so it must be passed to StartCoroutine.
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            // WaitForSeconds follows Time.timeScale, so the closing burst comes two seconds of
            // game time later and never comes while timeScale is 0.
            yield return new WaitForSeconds(2f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();

        }

        /// <summary>
        /// Same sequence as particles_1 with a different sound and first burst. It shares the
        /// closing "last_2 (1)" system with particles_1 and particles_3, so overlapping calls all
        /// play that one system rather than separate copies.
        /// </summary>
        public static IEnumerator particles_2()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        /// <summary>
        /// Plays the same sound as particles_2 together with the closing burst at once, with no
        /// first burst and no wait, so a plain method is enough here.
        /// </summary>
        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        //particles global method

        //coin-count global methods
        public static void amazing()
        {
            // Each praise method plays the AudioSource on one named scene object. Calling the same
            // one again while it plays restarts that clip, while different praise lines can
            // overlap.
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
        }
        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
        }
        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        }
        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        }
        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
        }
        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();
        }
        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
        }
        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
        }
        //coin-count global methods
        //sound global method
        //button click
        public static void click()
        {
            // The int overload of Range excludes its upper bound, so click_index is 1 to 18. Each
            // value has a chance of 1 in 18 and is matched by exactly one branch below; for example,
            // click_index = 13 plays the source on "click_1".
            int click_index = UnityEngine.Random.Range(1, 19);
            if (click_index == 1)
            {
                GameObject.Find("click-1").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 2)
            {
                GameObject.Find("click-2").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 3)
            {
                GameObject.Find("click-3").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 4)
            {
                GameObject.Find("click-4").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 5)
            {
                GameObject.Find("click-5").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 6)
            {
                GameObject.Find("click-6").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 7)
            {
                GameObject.Find("click-7").GetComponent<AudioSource>().Play();
            }

            else if (click_index == 8)
            {
                GameObject.Find("click-8").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 9)
            {
                GameObject.Find("click-9").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 10)
            {
                GameObject.Find("click-10").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 11)
            {
                GameObject.Find("click-11").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 12)
            {
                GameObject.Find("Click-12").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 13)
            {
                GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 14)
            {
                GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 15)
            {
                GameObject.Find("click_3").GetComponent<AudioSource>().Play();
            }
            else if (click_index == 16)
            {
                GameObject.Find("click_4").GetComponent<AudioSource>().Play();
            }

            else if (click_index == 17)
            {
                GameObject.Find("click_5").GetComponent<AudioSource>().Play();
            }

            else if (click_index == 18)
            {
                GameObject.Find("click_6").GetComponent<AudioSource>().Play();
            }

        }//button click
         //hit
        public static void hit(string ob)
        {
            // One shared "Hit_03" particle system serves every hit. It is moved to the target's
            // world position and played there, so a second hit moves that same system instead of
            // adding another effect.
            GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }
        public static void hit(GameObject ob)
        {
            GameObject.Find("Hit_03").transform.position = ob.gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();

        }
        //hit
        //sound global method

        //pop-up_global method
        public static void pop_up(string str)
        {
            // Pulses x and y scale between the current value and 0.8. With pingPong, each
            // 0.5-second run toward 0.8 is followed by 0.5 seconds back, without end; from scale 1
            // the object shrinks to 0.8 and grows back once per second.
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash(
                    "x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));


        }
        public static void pop_up(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash(
                    "x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));


        }
        public static void pop_Stop(string str)
        {
            // Tweens scale back to 1 in 0.1 seconds. The pulse stops through iTween's own
            // handling: a new scale tween on the same object with different arguments makes it
            // discard the running pingPong one. No tween is stopped by name here.
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash(
                    "x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 0.1f));


        }
        public static void pop_Stop(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash(
                    "x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 0.1f));


        }
        //pop-up_global method

        //path
        public static void move_path (GameObject obj, string path_name, float  t)
        {

            // Follows the node list stored under path_name by an iTweenPath component in the
            // scene, taking t seconds for the whole path at linear easing.
            iTween.MoveTo(obj.gameObject, iTween.Hash(
                "path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_path(string obj, string path_name, float t)
        {
            iTween.MoveTo(GameObject.Find(obj), iTween.Hash(
            "path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        }

        public static void move_to (GameObject ob,GameObject ob2,float t)
        {
            // ob2's position is read once, as a copied Vector3, when the call is made, so if ob2
            // moves later, ob still ends at the old spot.
            iTween.MoveTo(ob, iTween.Hash(
             "position", ob2.gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Both names are looked up on every call, and a missing ob2 throws when .gameObject is
        /// read on the null result.
        /// </summary>
        public static void move_to(string ob, string ob2, float t)
        {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash(
             "position", GameObject.Find(ob2).gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }

        //endpath
        //call out funtion

        public static IEnumerator call_out_fun(GameObject obj)
        {
            // Moves to world y 1 over one second, leaving x and z untouched. Spring easing passes
            // the target a little before settling. Like the particle coroutines, this only runs
            // under StartCoroutine.
            iTween.MoveTo(obj, iTween.Hash(
            "y", 1f, "easetype", iTween.EaseType.spring, "time", 1.0f));
            // The wait counts from the start of the first tween, so with its one-second duration
            // the object holds at y 1 for about one second before moving on.
            yield return new WaitForSeconds(2f);
            // The coroutine ends as soon as this one-second move to y 4 is started, not when the
            // move finishes.
            iTween.MoveTo(obj, iTween.Hash(
            "y", 4f, "easetype", iTween.EaseType.spring, "time", 1.0f));
          
        }
    }

}
