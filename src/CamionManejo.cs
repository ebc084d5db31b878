/*
 * Drives a truck from on-screen controls on every physics step: it reads the gas pedal, brake
 * pedal, gear lever and steering wheel, estimates engine RPM from the front wheels and the current
 * gear ratio, and lets ShiftGears pick a gear. It then applies motor and brake torque to the
 * middle wheels and steers the front wheels. A crash into anything not named "Ground" or
 * "Acoplado" while the game is running ends the level.
 */
using UnityEngine;

public class CamionManejo : MonoBehaviour {
	
	public LevelManager levelManager;
    public Transform CenterOfMass;
    public RotableGui volante;
    public PedalAcelerador pedalAcelerador;
    public PedalFreno pedalFreno;
    public PalancaCambios palancaCambios;
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider MiddleLeftWheel;
    public WheelCollider MiddleRightWheel;
    public AudioClip CrashSound;
    public float[] GearRatio;
    public int CurrentGear = 0;
    public int MaxSpeedFwd = 6;
    public int MaxSpeedRev = 3;   
    public float EngineTorque = 230f;
    public float MaxEngineRPM = 3000f;
    public float MinEngineRPM = 1000f;
    public float BrakeTorque = 1000f;
    public float EngineRPM;
    public bool AttachedTrailer = false;
    
    public void Start()
    {
     // The marker's localPosition is used as the body's local-space center of mass, so it matches
     // the marker's real position only when the marker is a direct child of the truck.
     rigidbody.centerOfMass = CenterOfMass.localPosition;
    }
    
    public void FixedUpdate()
    {
        // Average front wheel rpm times the current ratio; for example, wheels at 100 and 120 rpm
        // in a gear of ratio 10 give 1100. CurrentGear must be a valid index into GearRatio.
        EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];
        ShiftGears();
        
        // Pitch rises from 1 at standstill to 2 at MaxEngineRPM; for example, 1500 of 3000 rpm
        // gives 1.5. Anything higher is clamped to 2.
        audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1 ;
        if (audio.pitch > 2)
            audio.pitch = 2;
                
        if(palancaCambios.palancaReversa == false){
            // Torque is divided by the gear ratio, so a higher ratio gives less wheel torque. The
            // speed cap uses velocity magnitude, so it cuts torque whatever the direction of
            // travel.
            MiddleLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * pedalAcelerador.forward;
            MiddleRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * pedalAcelerador.forward;
            if (rigidbody.velocity.magnitude > MaxSpeedFwd) {
                MiddleLeftWheel.motorTorque = 0;
                MiddleRightWheel.motorTorque = 0;
                }
        }

        if(palancaCambios.palancaReversa == true){
            // Reverse negates the same torque and uses the lower MaxSpeedRev cap.
            MiddleLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * pedalAcelerador.forward * -1;
            MiddleRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * pedalAcelerador.forward * -1;
            if (rigidbody.velocity.magnitude > MaxSpeedRev) {
                MiddleLeftWheel.motorTorque = 0;
                MiddleRightWheel.motorTorque = 0;
                }
        }
            
        
      
        // PedalFreno sets brake to 0 or 1, so this is either no braking or the full BrakeTorque.
        MiddleLeftWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
        MiddleRightWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
        
        // With neither pedal held, a light brake of 50 replaces the pedal value so the truck
        // coasts down instead of rolling freely.
        if (pedalAcelerador.forward == 0 && pedalFreno.brake == 0) {
            MiddleLeftWheel.brakeTorque = 50;
           MiddleRightWheel.brakeTorque = 50;
        }
        // Wheels turn a quarter of the wheel angle, with the sign flipped; a steering angle of 80
        // gives -20 degrees.
        FrontLeftWheel.steerAngle = -volante.angle/4;
        FrontRightWheel.steerAngle = -volante.angle/4;
        
        
        // Checked last so the full brake overrides every earlier brake value once the level is
        // over.
        if (LevelManager.gameEnded == true) {
        	MiddleLeftWheel.brakeTorque = BrakeTorque;
           MiddleRightWheel.brakeTorque = BrakeTorque;
        }
    }
    
    /// <summary>
    /// Gear search uses only the front-left wheel's rpm. With rpm 300 and ratios {10, 5, 3}, the
    /// upshift scan rejects 3000 and picks gear 1 (1500). If no gear qualifies in either scan,
    /// CurrentGear stays as it is.
    /// </summary>
    public void ShiftGears()
    {
        int AppropriateGear;
        
        if ( EngineRPM >= MaxEngineRPM ) {
             AppropriateGear = CurrentGear;
             
            for ( int i = 0; i < GearRatio.Length; i ++ ) {
                if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
                     AppropriateGear = i;
                    break;
                }
            }
             
            CurrentGear = AppropriateGear;
        }
        
        if ( EngineRPM <= MinEngineRPM ) {
             AppropriateGear = CurrentGear;
             
            // Scans from the last index down for the first ratio that lifts RPM above the minimum.
            // With rpm 150 and ratios {10, 5, 3}, it rejects 450 and 750 and picks gear 0 (1500).
            for ( int j = GearRatio.Length-1; j >= 0; j -- ) {
                if ( FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
                     AppropriateGear = j;
                    break;
                }
            }
             
            CurrentGear = AppropriateGear;
        }
    }
    
    public void OnCollisionEnter(Collision collision) {
     // Colliders are told apart only by name, so renaming the ground or trailer objects would turn
     // touching them into a crash.
     if (collision.collider.name != "Ground" && collision.collider.name != "Acoplado" && LevelManager.gameEnded == false)
		{
		audio.PlayOneShot(CrashSound);
		levelManager.GameOver("Crash !");
		}
	}
	
}
