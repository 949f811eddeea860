/*
 * Runs a step-by-step cleaning sequence from one component placed on many scene objects, with
 * every handler choosing its behaviour by comparing its own object's name. Trigger contacts cover
 * two stages: bathroom items dropped onto collider1, and cleaning tools rubbing dirt sprites whose
 * alpha falls with each separate contact. Mouse clicks on taps, a handle and the G-suffixed tool
 * icons start the other steps. Each step unlocks the next by enabling another object's collider,
 * animator or hint sprite, all looked up by name with GameObject.Find. Scene object names
 * therefore act as the state shared between instances. Update watches the three item flags and
 * opens the tap chain once all are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A copy of this component sits on each interactive object, and each handler branches on
/// transform.name, so renaming a scene object stops its branch from running.
/// </summary>
public class colliderScript1 : MonoBehaviour
{


/// <summary>
/// The collider1 instance sets these flags as brush, toothpaste and tissue are placed on it. They
/// are per-instance fields, so only that instance's Update can see all three true.
/// </summary>
public bool use1, use2, use3;
    // Start is called before the first frame update
    void Start()
    {
        // Every instance resets the GameManager counter when it starts. The tissue branch below is
        // the only code here that increments it.
        GameManager.Instance.thingsCount = 0;
    }

    /// <summary>
    /// Because this returns IEnumerator, Unity runs the trigger callback as a coroutine, which lets
    /// branches pause with WaitForSeconds. Each contact starts its own coroutine, so overlapping
    /// contacts run side by side.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        // Every branch is evaluated 0.1 s after contact rather than at the moment of entry, so an
        // object that leaves again within that time is still handled.
        yield return new WaitForSeconds(0.1f);
        // collider1 is the drop target for three items. An accepted item loses its Drag component
        // and is tweened to its own fixed local slot.
        if(transform.name=="collider1"){
            if(col.gameObject.transform.name=="brush")
            {
                // Update reads this flag. It is set before any waiting, so the check in Update
                // does not depend on the tween finishing.
                use1 = true;
                // Turning off the item's animator freezes its animation once it has been accepted.
                GameObject.Find("brush").GetComponent<Animator>().enabled = false;
              
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                 // With Drag removed, the brush can no longer be moved by later input. Destroy
                 // takes effect at the end of the frame.
                 Destroy(GameObject.Find("brush").GetComponent<Drag>());

                // The stars sound and the com1 particles are the shared success feedback that
                // every completed step below also plays.
                GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(0.1f);
                // Places the brush at local (-2.06, 1.06) with a linear ease and iTween's default
                // duration.
                iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", -2.06, "y", 1.06, "islocal", true, "easetype", iTween.EaseType.linear));
                // Invoke finds particlesPlay by its string name, so renaming that method breaks
                // this call without a compile error.
                Invoke("particlesPlay", 0.1f);
            }
            else if(col.gameObject.transform.name == "toothpaste")
            {
                // Runs the same sequence as the brush, with its own slot at (-2.08, 1.04).
                use2 = true;
                GameObject.Find("toothpaste").GetComponent<Animator>().enabled = false;
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                 Destroy(GameObject.Find("toothpaste").GetComponent<Drag>());

                GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("toothpaste"), iTween.Hash("x", -2.08, "y", 1.04, "islocal", true, "easetype", iTween.EaseType.linear)); 
                Invoke("particlesPlay", 0.1f);
            }
             else if(col.gameObject.transform.name == "tissue")
            {
                // Unlike the brush and toothpaste branches, this one sets its flag only after the
                // wait and also increments the shared counter.
                GameObject.Find("tissue").GetComponent<Animator>().enabled = false;
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                 Destroy(GameObject.Find("tissue").GetComponent<Drag>());

                GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(0.1f);
                 GameManager.Instance.thingsCount++;
                 iTween.MoveTo(GameObject.Find("tissue"), iTween.Hash("x", -3.57, "y", 0.2, "islocal", true, "easetype", iTween.EaseType.linear));
                 use3 = true;
                Invoke("particlesPlay", 0.1f);
            }
        }
        // Floor-dirt step. Each separate trigger entry of the dust cleaner lowers the dirt's alpha
        // by 0.2, so the player must move the cleaner off and back on repeatedly to finish.
        if(transform.name=="dust-cleaner" && col.gameObject.transform.name=="floor-dirt"){
            // The new colour forces RGB to white and carries over only the reduced alpha, so any
            // tint on the sprite is replaced.
            GameObject.Find("floor-dirt").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("floor-dirt").GetComponent<SpriteRenderer>().color.a - 0.2f);
            // Once alpha reaches zero or below, the dirt is hidden and its collider turned off, so
            // no further entries can reach it.
            if(GameObject.Find("floor-dirt").GetComponent<SpriteRenderer>().color.a<=0){
                GameObject.Find("floor-dirt").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("floor-dirt").GetComponent<BoxCollider>().enabled = false;
                
                 Destroy(GameObject.Find("dust-cleaner").GetComponent<Drag>());

                GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                // The machine sound is stopped here when the step completes.
                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                yield return new WaitForSeconds(0.1f);
                
                // After the pause, the cleaner and its hint hand5 are destroyed. dust-removerG
                // then gets its animator and collider back so that a click in OnMouseDown can
                // start the next tool.
                Destroy(GameObject.Find("dust-cleaner"));
                Destroy(GameObject.Find("hand5"));
                GameObject.Find("dust-removerG").GetComponent<Animator>().enabled = true;
                GameObject.Find("dust-removerG").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // The dust remover clears three spots. Clearing each spot enables the next spot's collider
        // and swaps the hint sprite (hand6 to hand7 to hand8), so the spots are reached in
        // sequence.
        if(transform.name=="dust-remover"){
            if(col.gameObject.transform.name=="dust1"){
                 // Alpha drops 0.3 per entry. From 1 it goes to 0.7, 0.4, about 0.1, then about
                 // -0.2, so the fourth entry clears the spot.
                 GameObject.Find("dust1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("dust1").GetComponent<SpriteRenderer>().color.a - 0.3f);
                // When dust1's name is unique in the scene, col.gameObject is the same object
                // found by name above, so this reads the alpha just written.
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("dust1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dust1").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand6"));
                    GameObject.Find("hand7").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("dust2").GetComponent<BoxCollider>().enabled = true;
                }
            }
             // These are separate if statements rather than else-if, but each compares the same
             // name against a different value, so at most one matches per entry.
             if(col.gameObject.transform.name=="dust2"){
                 GameObject.Find("dust2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("dust2").GetComponent<SpriteRenderer>().color.a - 0.3f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("dust2").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dust2").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand7"));
                    GameObject.Find("hand8").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("dust3").GetComponent<BoxCollider>().enabled = true;
                }
            }
            // This is the last dust spot. Instead of enabling another spot, it ends the tool's
            // step: it stops the rub sound, waits, destroys the tool and enables fungus-removerG.
            if(col.gameObject.transform.name=="dust3"){
                 GameObject.Find("dust3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("dust3").GetComponent<SpriteRenderer>().color.a - 0.3f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("dust3").GetComponent<SpriteRenderer>().enabled = false;
                    Destroy(GameObject.Find("hand8"));
                    GameObject.Find("dust3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dust3").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("dust-remover").GetComponent<Drag>());
                    
                    GameObject.Find("rub").GetComponent<AudioSource>().Stop();
                 GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(0.1f);
                Destroy(GameObject.Find("dust-remover"));
                    GameObject.Find("fungus-removerG").GetComponent<Animator>().enabled = true;
                     GameObject.Find("fungus-removerG").GetComponent<BoxCollider>().enabled = true;
                }
            }

            
        }
         // Uses the same 0.3-per-entry fade as the dust remover, with two spots. Clearing fungus2
         // finishes this tool and enables wall-dust-removerG.
         if(transform.name=="fungus-remover"){
            if(col.gameObject.transform.name=="fungus1"){
                 GameObject.Find("fungus1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("fungus1").GetComponent<SpriteRenderer>().color.a - 0.3f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("fungus1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("fungus1").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand9"));
                    // hand10 and fungus2's collider become active together, so the hint appears
                    // with the spot that can now be hit.
                    GameObject.Find("hand10").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("fungus2").GetComponent<BoxCollider>().enabled = true;
                }
            }
             if(col.gameObject.transform.name=="fungus2"){
                 GameObject.Find("fungus2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("fungus2").GetComponent<SpriteRenderer>().color.a - 0.3f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("fungus2").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("fungus2").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand10"));
                    // hand11 is shown here and again when wall-dust-removerG is clicked. The
                    // wall-dust1 branch destroys it.
                    GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;
                    Destroy(GameObject.Find("fungus-remover").GetComponent<Drag>());
                    
                    
                    GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("rub").GetComponent<AudioSource>().Stop();
                yield return new WaitForSeconds(0.1f);
                Destroy(GameObject.Find("fungus-remover"));
                    GameObject.Find("wall-dust-removerG").GetComponent<Animator>().enabled = true;
                     GameObject.Find("wall-dust-removerG").GetComponent<BoxCollider>().enabled = true;
                }
            }

            
        }
        // Two wall spots fade at 0.3 per entry. The wall-dust2 branch finishes this tool and
        // enables web-removerG.
        if(transform.name=="wall-dust-remover"){
            if(col.gameObject.transform.name=="wall-dust1"){
                 GameObject.Find("wall-dust1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("wall-dust1").GetComponent<SpriteRenderer>().color.a - 0.3f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("wall-dust1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("wall-dust1").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand11"));
                    GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("wall-dust2").GetComponent<BoxCollider>().enabled = true;
                }
            }
            if(col.gameObject.transform.name=="wall-dust2"){
                 GameObject.Find("wall-dust2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("wall-dust2").GetComponent<SpriteRenderer>().color.a - 0.3f);
                // This reads alpha through GameObject.Find rather than col.gameObject. Both refer
                // to the same object as long as the name is unique.
                if(GameObject.Find("wall-dust2").GetComponent<SpriteRenderer>().color.a<=0){
                    Destroy(GameObject.Find("wall-dust-remover").GetComponent<Drag>());
                    
                     GameObject.Find("rub").GetComponent<AudioSource>().Stop();
                     GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("wall-dust2").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("wall-dust2").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand12"));
                    yield return new WaitForSeconds(0.1f);
                    // The tool is destroyed only after the 0.1 s pause, so the success effects
                    // have started first.
                    Destroy(GameObject.Find("wall-dust-remover"));
                    GameObject.Find("web-removerG").GetComponent<Animator>().enabled = true;
                     GameObject.Find("web-removerG").GetComponent<BoxCollider>().enabled = true;
                }
            }

            
        }
        // Webs fade at 0.1 per entry, so from full opacity each web needs around ten separate
        // entries.
        if(transform.name=="web-remover"){
            if(col.gameObject.transform.name=="web1"){
                 GameObject.Find("web1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("web1").GetComponent<SpriteRenderer>().color.a - 0.1f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("web1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("web1").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand13"));
                    GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("web2").GetComponent<BoxCollider>().enabled = true;
                }
            }
            if(col.gameObject.transform.name=="web2"){
                 GameObject.Find("web2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("web2").GetComponent<SpriteRenderer>().color.a - 0.1f);
                if(GameObject.Find("web2").GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("web2").GetComponent<SpriteRenderer>().enabled = false;
                    Destroy(GameObject.Find("hand14"));
                    GameObject.Find("web2").GetComponent<BoxCollider>().enabled = false;
                    
                    // Removing Drag before the pause stops the web remover from being moved while
                    // its last effects play.
                    Destroy(GameObject.Find("web-remover").GetComponent<Drag>());
                    
                     GameObject.Find("rub").GetComponent<AudioSource>().Stop();
                     GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(0.1f);
                    
                    Destroy(GameObject.Find("web-remover"));
                    // wiperG is enabled the same way as the other tool icons, so it becomes
                    // clickable in OnMouseDown.
                    GameObject.Find("wiperG").GetComponent<Animator>().enabled = true;
                     GameObject.Find("wiperG").GetComponent<BoxCollider>().enabled = true;
                }
            }

            
        }
        // The final tool has two water spots that fade at 0.1 per entry, following the same
        // pattern as the web remover.
        if(transform.name=="wiper"){
            if(col.gameObject.transform.name=="water1"){
                 GameObject.Find("water1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("water1").GetComponent<SpriteRenderer>().color.a - 0.1f);
                if(col.gameObject.GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("water1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("water1").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand15"));
                    GameObject.Find("hand16").GetComponent<SpriteRenderer>().enabled = true;
                    // Enabling water2's collider only after water1 is cleared keeps the two spots
                    // in order.
                    GameObject.Find("water2").GetComponent<BoxCollider>().enabled = true;
                }
            }
            if(col.gameObject.transform.name=="water2"){
                 GameObject.Find("water2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("water2").GetComponent<SpriteRenderer>().color.a - 0.1f);
                if(GameObject.Find("water2").GetComponent<SpriteRenderer>().color.a<=0){
                    GameObject.Find("water2").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("water2").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("hand16"));
                    
                    Destroy(GameObject.Find("wiper").GetComponent<Drag>());
                    GameObject.Find("rub").GetComponent<AudioSource>().Stop();
                     GameObject.Find("stars").GetComponent<AudioSource>().Play();
                GameObject.Find("com1").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(0.1f);
                Destroy(GameObject.Find("wiper"));
                // After the last spot, the object named next is tweened along x to local 3.63 with
                // a bounce ease over 1 s. Nothing else in this script reacts to that object.
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.63, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
                }
            }

            
        }
    }

    
    // Update is called once per frame
    void Update()
    {
        // This runs every frame on every instance, but only the collider1 instance can have all
        // three flags true. Clearing use1 makes the block run once until use1 is set again.
        if(use1 && use2 && use3){
            use1=false;
            // Freezes the three placed items and turns off their colliders so that later trigger
            // entries ignore them.
            GameObject.Find("brush").GetComponent<Animator>().enabled = false;
            GameObject.Find("toothpaste").GetComponent<Animator>().enabled = false;
            GameObject.Find("tissue").GetComponent<Animator>().enabled = false;
            GameObject.Find("brush").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("toothpaste").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("tissue").GetComponent<BoxCollider>().enabled = false;
            // Showing hand2 and enabling the sink tap's collider opens the click chain in
            // OnMouseDown. The first hint, hand, is destroyed because the drag stage is over.
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sink-tab").GetComponent<BoxCollider>().enabled = true;
            Destroy(GameObject.Find("hand"));
        }
    }
    /// <summary>
    /// Called only through Invoke by name. It plays two particle systems and the sparkle sound, all
    /// looked up at call time.
    /// </summary>
    public void particlesPlay(){
                  
                  GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                  GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
                  GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Unity calls this when the object's collider is clicked, so each branch can run only after an
    /// earlier step has enabled that collider. The taps form a chain: sink-tab enables comod-hndl,
    /// which enables tub-tab.
    /// </summary>
    void OnMouseDown(){
        if(transform.name=="sink-tab"){
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
             GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
             GameObject.Find("flushsound").GetComponent<AudioSource>().Play();
            // Changes draw order, putting hand2 behind and bringing the water layer forward.
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = -11;
            GameObject.Find("water-layer-water").GetComponent<SpriteRenderer>().sortingOrder = -1;
            // Turning off the tap's own collider keeps it from being clicked a second time.
            GameObject.Find("sink-tab").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("wATERDROPLETS1").GetComponent<SpriteRenderer>().enabled = false;
            // Shrinks water-layer-sink to zero scale linearly over 3 s.
            iTween.ScaleTo(GameObject.Find("water-layer-sink"), iTween.Hash("x", 0, "y", 0, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("comod-hndl").GetComponent<BoxCollider>().enabled = true;
        }
        
        if(transform.name=="comod-hndl"){
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
             GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
             GameObject.Find("flushsound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("comod-hndl").GetComponent<BoxCollider>().enabled = false;
            // Drains the object named water the same way, over 3 s.
            iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x", 0, "y", 0, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
            GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tub-tab").GetComponent<BoxCollider>().enabled = true;
        }

        // End of the tap chain. It drains watr-layer-1 and slides Grid to local (0, -2.47) over 3
        // s, and enables no further collider here.
        if(transform.name=="tub-tab"){
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("flushsound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tub-tab").GetComponent<BoxCollider>().enabled = false;
             GameObject.Find("drop").GetComponent<SpriteRenderer>().enabled = false;

            iTween.ScaleTo(GameObject.Find("watr-layer-1"), iTween.Hash("x", 0, "y", 0, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
            iTween.MoveTo(GameObject.Find("Grid"), iTween.Hash("x", 0, "y", -2.47, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
        }
        // Each G-suffixed tool icon starts a tool step when clicked. It stops its own animator and
        // collider, scales itself to 1 over 2 s, bounces the matching tool into place and shows
        // that tool's first hint.
        if(transform.name=="dust-cleanerG"){
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("dust-cleanerG").GetComponent<Animator>().enabled = false;
            // floor-dirt's collider is enabled only here, so the dust-cleaner branch in
            // OnTriggerEnter can only act after this click.
            GameObject.Find("floor-dirt").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("dust-cleanerG").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("dust-cleanerG"), iTween.Hash("x", 1, "y", 1, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            // Moves dust-cleaner to local (0.25, -0.43). The later tools move only along x, to
            // 0.72, and keep their current y.
            iTween.MoveTo(GameObject.Find("dust-cleaner"), iTween.Hash("x", 0.25, "y", -0.43, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
            GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
        }
        if(transform.name=="dust-removerG"){
                            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("dust-removerG").GetComponent<Animator>().enabled = false;
             GameObject.Find("dust-removerG").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("dust-removerG"), iTween.Hash("x", 1, "y", 1, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            // Because only x is given, iTween leaves the dust remover's y and z unchanged.
            iTween.MoveTo(GameObject.Find("dust-remover"), iTween.Hash("x", 0.72, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
            GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
        }
        if(transform.name=="fungus-removerG"){
                            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("fungus-removerG").GetComponent<Animator>().enabled = false;
             GameObject.Find("fungus-removerG").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("fungus-removerG"), iTween.Hash("x", 1, "y", 1, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            iTween.MoveTo(GameObject.Find("fungus-remover"), iTween.Hash("x", 0.72, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
            // This branch enables the first fungus spot's collider together with the hint.
            GameObject.Find("fungus1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = true;
        }
        if(transform.name=="wall-dust-removerG"){
                            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("wall-dust-removerG").GetComponent<Animator>().enabled = false;
             GameObject.Find("wall-dust-removerG").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("wall-dust-removerG"), iTween.Hash("x", 1, "y", 1, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            iTween.MoveTo(GameObject.Find("wall-dust-remover"), iTween.Hash("x", 0.72, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
            GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;
            // Enabling wall-dust1 here starts that tool's two-spot chain in OnTriggerEnter.
            GameObject.Find("wall-dust1").GetComponent<BoxCollider>().enabled = true;
        }
        if(transform.name=="web-removerG"){
                            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("web-removerG").GetComponent<Animator>().enabled = false;
             GameObject.Find("web-removerG").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("web-removerG"), iTween.Hash("x", 1, "y", 1, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            iTween.MoveTo(GameObject.Find("web-remover"), iTween.Hash("x", 0.72, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
            GameObject.Find("hand13").GetComponent<SpriteRenderer>().enabled = true;
            // Enabling web1 here starts the web chain, whose second spot is unlocked only after
            // web1 is cleared.
            GameObject.Find("web1").GetComponent<BoxCollider>().enabled = true;
        }
        if(transform.name=="wiperG"){
                            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("wiperG").GetComponent<Animator>().enabled = false;
             GameObject.Find("wiperG").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("wiperG"), iTween.Hash("x", 1, "y", 1, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            iTween.MoveTo(GameObject.Find("wiper"), iTween.Hash("x", 0.72, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
            GameObject.Find("hand15").GetComponent<SpriteRenderer>().enabled = true;
            // Enabling water1 here starts the final chain, which ends by moving next.
            GameObject.Find("water1").GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// Empty, so releasing the mouse has no effect in this script.
    /// </summary>
    void OnMouseUp(){

    }
}
