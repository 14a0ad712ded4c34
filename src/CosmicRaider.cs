using UnityEngine;

[System.Serializable]
/// <summary>
/// Componente que se le asigna a cada enemigo de tipo Raider que son de tipo mecánico/tanque.
/// Estos pueden contar con algunas habilidades especiales, como poseer un escudo (nivel 1), ser más lento (nivel 2), disparar (nivel 3) o atacar al jugador (nivel 4).
/// Este componente controla el movimiento, daño, animaciones y disparo (si es el enemigo a controlar es de nivel 3) de los Raider.
/// </summary>
public class CosmicRaider : MonoBehaviour
{
		/// <summary>
		/// Start only configures levels 1 to 4. Any other value leaves life at NONE and speedFactor
		/// at 0, so the enemy never moves and dies on the first hit of any damage.
		/// </summary>
		public int level = 1;					// Nivel del enemigo definido por el diseñador del nivel.
		
		// Estados posibles del enemigo
		[System.NonSerialized]
		public static int BORN;					// Enemigo naciendo (animación de entrada).
		[System.NonSerialized]
		public static int LIVE 		= 1;		// Enemigo vivo.
		[System.NonSerialized]
		public static int DEAD 		= 2;		// Enemigo muerto.
		[System.NonSerialized]
		public static int GO_DOWN;				// Enemigo moviendose en dirección hacia abajo.
	
		// Estados posibles del ciclo de vida del enemigo y propios de su IA (comportamiento).
		[System.NonSerialized]
		public static int GO_LEFT 		= 1;	// Enemigo moviéndose hacia la izquierda.
		[System.NonSerialized]
		public static int GO_RIGHT 		= 2;	// Enemigo moviéndose hacia la derecha.
		[System.NonSerialized]
		public static int CHASE_PLAYER 	= 3;	// Enemigo buscando la colisión con el jugador.
	
		/// <summary>
		/// Instance initializers run after the static ones, so NONE is already -1 here. Start
		/// overwrites life, state and enemyAIState.
		/// </summary>
		private int life = NONE;						// Vida inicial del enemigo.
		private int state = NONE;						// Estado actual del enemigo (NONE, BORN, LIVE, DEAD).
		private int enemyAIState = NONE;				// Estado actual del comportamiento IA del enemigo.
		private float enemyAITimer = 0;					// Timer para controlar el tiempo en que los enemigos estan en un estado y deben realizar una acción.
		/// <summary>
		/// While this stays NONE, enemyAITimer keeps growing and is never reset.
		/// </summary>
		private float enemyActionTTL = NONE;			// Tiempo de duración en que se debe realizar una acción (si es -1, no se realiza la acción).

		// Atributos comunes de movimiento (puntos de origen, movimiento y aceleración).
		[System.NonSerialized]
		public static float MAX_SPEED = 1.75f;			// Máxima velocidad del enemigo.
		[System.NonSerialized]
		public static float CHASING_FACTOR = 20;		// Radio en Y en el cual, el enemigo debe ir en búsqueda del jugador.
		private float acceleration = 0;					// Aceleración del enemigo.
		private float speedFactor = 0;					// Factor de velocidad inicial del enemigo.

		// Atributos específicos de nivel 3 (disparo).
		[System.NonSerialized]
		public static int NONE 				= -1;		// Constante para indicar que el enemigo no tiene un ttl de disparador inicial (conteo de tiempo en que el enemigo dispara).
		private int probToShoot 				= 0;		// Probabilidad de disparo en el enemigo (definida por la plantilla del enemigo).
		private float enemyShootTimer 		= 0;		// Timer de disparo.
		private float enemyShootChargeTTL 	= 0;		// Tiempo de carga de disparo (definido por la plantilla del enemigo).
		private float plasmaChargeTimer 	= 0;		// Timer de carga de plasma.
		private bool catchPlayer 			= false;	// Bandera que indica que el enemigo debe ir en busca del jugador.
		private bool needNewPlasmaShoot 	= false;	// Bandera que si esta en true, el enemigo realiza un disparo, si no repite su movimiento normal.
		
		// Atributos específicos del efecto de nacimiento o efecto de reverberación.
		[System.NonSerialized]
		public static int BOUNCE_COUNT 	= 3;		// Conteo de rebotes del enemigo en su construcción (animación de entrada).
		[System.NonSerialized]
		public static float MAX_SCALE 	= 625;		// Máxima escala en el rebote de reverberación.
		[System.NonSerialized]
		public static float DEFAULT_SCALE 	= 600;	// Escala inicial del enemigo.
		/// <summary>
		/// This must stay declared after BOUNCE_COUNT, because static initializers run in text
		/// order and would otherwise read 0. It is computed once, so changing BOUNCE_COUNT later
		/// has no effect on it.
		/// </summary>
		[System.NonSerialized]
		public static float P1_BOUNCE = 	Mathf.PI * BOUNCE_COUNT;
		[System.NonSerialized]
		public static float P2_BOUNCE = 	Mathf.PI / 2 * 3;
		private Vector3 lastGoDownPoint = Vector3.zero;		// Último punto donde ha bajado el enemigo (para controlar el movimiento hacia abajo en el recorrido).
		private float bounceT = 0;							// Interpolador de tiempo de reverberación.
		private Vector3 tmpVec = Vector3.zero;				// Vector temporal para operaciones.
		private float rotT = 0;								// Interpolador de tiempo de rotación.
	
		/// <summary>
		/// Only the most recent vulcan id is remembered. An older id reaching the enemy again is
		/// counted as a new hit.
		/// </summary>
		private int lastVulcanId = NONE;
		
		// Atributos específicos de referencias comunes de objetos en el juego.
		[System.NonSerialized]
		public static int ENEMY_SCORE 		= 9;		// Puntaje por eliminar este tipo de enemigo.
		[System.NonSerialized]
		public static int ENEMY_DAMAGE 		= 5;		// Daño que ocasiona el enemigo al hacer colisión con el marco defensivo.
		public EnemyGenerator enemyGeneratorScript;		// Referencia al script del generador del enemigo (define el path que debe seguir).
		private Transform enemyTransform;				// Transform del enemigo.
		private Transform enemyWheelsTransform;			// Transform de las ruedas del enemigo.
	
		// Atributos específicos de referencias del sprite del enemigo.
		public Color headColor = Color.white;			// Color de la cabeza del enemigo.
		public MeshFilter headMeshFilter;				// Referencia al mesh filter de la cabeza del enemigo.
		public Transform headTransform;					// Referencia al transform de la cabeza del enemigo.
		private MeshRenderer headRenderer;				// Referencia al renderer de la cabeza del enemigo.
		public Color wheelLxColor = Color.white;		// Color de la rueda izquierda del enemigo.
		public MeshFilter wheelLxMeshFilter;			// Referencia al mesh filetr de la rueda izquierda.
		public Transform wheelLxTransform;				// Referencia al transform de la rueda izquierda.
		private MeshRenderer wheelLxRenderer;			// Referencia al renderer de la rueda izquierda.
		public Color wheelRxColor = Color.white;		// Color de la rueda derecha del enemigo.
		public MeshFilter wheelRxMeshFilter;			// Referencia al mesh filter de la rueda derecha.
		public Transform wheelRxTransform;				// Referencia al transform de la rueda derecha.
		private MeshRenderer wheelRxRenderer;			// Referencia al renderer de la rueda derecha.
		
		// Atributos específicos de referencias de prefabs (nivel 3).
		public Transform plasmaBeamPrefab;				// Prefab para disparo plasma del enemigo.
		public Transform fxPlasmaChargePrefab;			// Prefab del fx de la carga de disparo plasma.
		
		// Atributos específicos de referencias de prefabs comunes.
		public Transform fxEnemyExplodePrefab;			// Prefab del fx de explosión del enemigo Raider.
		public Transform fxDamageHitPrefab;				// Prefab de efecto de impacto al hacerle daño al enemigo.
		public Transform textShieldDamagePrefab;		// Prefab del text del daño de como el enemigo afecta el marco defensivo.
	
	public virtual void  Start ()
	{
		// Definimos referencias.
		enemyTransform = this.transform;
		// The common parent of the wheels is spun as a whole while chasing.
		enemyWheelsTransform = wheelLxTransform.parent;
		headRenderer = (MeshRenderer) headTransform.renderer;
		wheelLxRenderer = (MeshRenderer) wheelLxTransform.renderer;
		wheelRxRenderer = (MeshRenderer) wheelRxTransform.renderer;
		// Reading MeshFilter.mesh gives this object its own mesh instance, so the uv changes below
		// affect only this enemy.
		Mesh headMesh = headMeshFilter.mesh;
		Mesh wheelLxMesh = wheelLxMeshFilter.mesh;
		Mesh wheelRxMesh = wheelRxMeshFilter.mesh;
		
		// Asignamos parte del sprite por default.
		headMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_01;
		
		// Incrementamos el conteo de enemigos que han sido añadidos en el nivel.
		EnemyGenerator.currentLiveEnemyCount++;
		
		// Asignamos atributos de comportamiento de los enemigos por cada nivel.
		if(level == 1)
		{
			life = 22;
			speedFactor = 75;
			enemyShootChargeTTL = 0;
			probToShoot = 0;
			wheelLxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_02;
			wheelRxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_02;
		}
		else if(level == 2)
		{
			life = 36;
			speedFactor = 75;
			enemyShootChargeTTL = 0;
			probToShoot = 0;
			wheelLxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_03;
			wheelRxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_03;
		}
		else if(level == 3)
		{
			life = 32;
			speedFactor = 75;
			enemyShootChargeTTL = 1.0f;
			probToShoot = 50;
			wheelLxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_04;
			wheelRxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_04;
		}
		else if(level == 4)
		{
			life = 40;
			speedFactor = 75;
			enemyShootChargeTTL = 0;
			probToShoot = 0;
			wheelLxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_05;
			wheelRxMesh.uv =  SpriteInfo.SPRITE_X8_FRAME_05;
		}
		
		// Definimos un movimiento inicial aleatorio (si el enemigo es generado de la izquierda para la derecha, entonces va a la derecha y viceversa, ya que el lado donde están es el contrario por donde van a iniciar).
		if(enemyTransform.position.x == enemyGeneratorScript.generationPointsB[0].x)
			enemyAIState = GO_RIGHT;
		else
			enemyAIState = GO_LEFT;
		
		// Definimos tag inicial que ayudá a controlar las colisiones con otros objetos del juego.
		this.gameObject.tag = StageHandler.ENEMY_BORN;
		state = BORN;
	}
	
	public virtual void  Update ()
	{
		if(LoopHandler.gameInPause)
			return;
		
		float dt = Time.deltaTime;
		// dt is clamped to 1/16 s so a long frame cannot push the enemy far past a row or column
		// threshold in one step.
		if(dt > 0.0625f)
			dt = 0.0625f;
		
		// Enemigo en animación de entrada en el juego.
		if(state == BORN)
			Bounce(dt);
		// Enemigo vivo.
		else if(state == LIVE)
		{
			// Controlamos los estados básicos iniciales de comportamiento del enemigo Raider.
			if(!PlayerHandler.deltaWaveEnabled)
			{
				enemyAITimer += dt;
				if(enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL)
					enemyAITimer = 0;
				
				// Enemigo que debe moverse hacia abajo.
				Vector3 enemyPos;
				if(enemyAIState == GO_DOWN)
				{
					if(!catchPlayer)
						acceleration += dt;
					else
						acceleration += dt * 2;
						
					if(acceleration > MAX_SPEED)
						acceleration = MAX_SPEED;
					enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration) * (dt * speedFactor);
					if(!catchPlayer)
					{
						enemyPos = enemyTransform.position;
						// The path points form rows of five. Indices 0, 5, 10, 15 form one column
						// and 4, 9, 14, 19 the other. Descending from one row stops at the next
						// row's y.
						if((lastGoDownPoint == enemyGeneratorScript.generationPointsB[4] && enemyPos.y <= enemyGeneratorScript.generationPointsB[9].y) ||
							(lastGoDownPoint == enemyGeneratorScript.generationPointsB[9] && enemyPos.y <= enemyGeneratorScript.generationPointsB[14].y) || 
							(lastGoDownPoint == enemyGeneratorScript.generationPointsB[14] && enemyPos.y <= enemyGeneratorScript.generationPointsB[19].y))
						{
							// The position is snapped exactly onto the row point. Later checks
							// compare the y and the point itself with ==, and they rely on this.
							if(lastGoDownPoint == enemyGeneratorScript.generationPointsB[4])
								enemyTransform.position = enemyGeneratorScript.generationPointsB[9];
							else if(lastGoDownPoint == enemyGeneratorScript.generationPointsB[9])
								enemyTransform.position = enemyGeneratorScript.generationPointsB[14];
							else if(lastGoDownPoint == enemyGeneratorScript.generationPointsB[14])
							{
								enemyTransform.position = enemyGeneratorScript.generationPointsB[19];
								// Reaching the bottom row (15 or 19) turns on player hunting for
								// the rest of the enemy's life.
								catchPlayer = true;
							}
							acceleration = 0;
							enemyAIState = GO_LEFT;
						}
						else if((lastGoDownPoint == enemyGeneratorScript.generationPointsB[0] && enemyPos.y <= enemyGeneratorScript.generationPointsB[5].y) ||
							(lastGoDownPoint == enemyGeneratorScript.generationPointsB[5] && enemyPos.y <= enemyGeneratorScript.generationPointsB[10].y) || 
							(lastGoDownPoint == enemyGeneratorScript.generationPointsB[10] && enemyPos.y <= enemyGeneratorScript.generationPointsB[15].y))
						{
							if(lastGoDownPoint == enemyGeneratorScript.generationPointsB[0])
								enemyTransform.position = enemyGeneratorScript.generationPointsB[5];
							else if(lastGoDownPoint == enemyGeneratorScript.generationPointsB[5])
								enemyTransform.position = enemyGeneratorScript.generationPointsB[10];
							else if(lastGoDownPoint == enemyGeneratorScript.generationPointsB[10])
							{
								enemyTransform.position = enemyGeneratorScript.generationPointsB[15];
								catchPlayer = true;
							}
							acceleration = 0;
							enemyAIState = GO_RIGHT;
						}
						
						// This only runs in the same frame catchPlayer becomes true. It turns the
						// enemy toward the player, or sends it straight down if the player is
						// within 2 units in x.
						if(catchPlayer)
						{
							if(StageHandler.playerTransform != null)
							{
								if(enemyAIState == GO_RIGHT && enemyTransform.position.x < StageHandler.playerTransform.position.x)
								{
									enemyAIState = GO_LEFT;
									acceleration = 0;
								}
								else if(enemyAIState == GO_LEFT && enemyTransform.position.x > StageHandler.playerTransform.position.x)
								{
									enemyAIState = GO_RIGHT;
									acceleration = 0;
								}
								else if(enemyTransform.position.x - 2 <= StageHandler.playerTransform.position.x && enemyTransform.position.x + 2 >= StageHandler.playerTransform.position.x)
								{
									enemyAIState = GO_DOWN;
									acceleration = 0;
								}
							}
						}
						// Disparo del enemigo de Nivel 3.
						else
						{
							// The charge timer only advances in frames where ShootPlasma is
							// called. Hunting the player suspends a pending shot.
							if(needNewPlasmaShoot)
								ShootPlasma(dt);
						}
					}
					
					// Movimiento de ruedas del enemigo.
					wheelLxTransform.Rotate(0, 0, -dt * 120);
					wheelRxTransform.Rotate(0, 0, dt * 120);
				}
				// Enemigo que debe moverse hacia la izquierda.
				else if(enemyAIState == GO_LEFT)
				{
					acceleration += dt;
					if(acceleration > MAX_SPEED)
						acceleration = MAX_SPEED;
					// The two negations cancel, so GO_LEFT moves along +right, toward the column
					// of points 0, 5 and 10.
					enemyTransform.position = enemyTransform.position - (-enemyTransform.right * acceleration) * (dt * speedFactor);
					if(!catchPlayer)
					{
						enemyPos = enemyTransform.position;
						// Último vuelo por el recorrido.
						if(enemyPos.x >= enemyGeneratorScript.generationPointsB[0].x || 
							enemyPos.x >= enemyGeneratorScript.generationPointsB[5].x || 
							enemyPos.x >= enemyGeneratorScript.generationPointsB[10].x)
						{
							if(enemyPos.y == enemyGeneratorScript.generationPointsB[0].y)
								enemyTransform.position = enemyGeneratorScript.generationPointsB[0];
							else if(enemyPos.y == enemyGeneratorScript.generationPointsB[5].y)
								enemyTransform.position = enemyGeneratorScript.generationPointsB[5];
							else if(enemyPos.y == enemyGeneratorScript.generationPointsB[10].y)
								enemyTransform.position = enemyGeneratorScript.generationPointsB[10];
							lastGoDownPoint = enemyTransform.position;
							acceleration = 0;
							enemyAIState = GO_DOWN;
						}
						
						// Disparo del enemigo de Nivel 3.
						if(needNewPlasmaShoot)
							ShootPlasma(dt);
					}
					// Enemigo en busqueda del jugador para chocar contra él.
					else
					{
						if(StageHandler.playerTransform != null)
						{
							if(enemyTransform.position.x - 2 <= StageHandler.playerTransform.position.x && enemyTransform.position.x + 2 >= StageHandler.playerTransform.position.x)
							{
								enemyAIState = GO_DOWN;
								acceleration = 0;
							}
						}
					}
					
					// Movimiento de ruedas del enemigo.
					wheelLxTransform.Rotate(0, 0, -dt * 180 * acceleration);
					wheelRxTransform.Rotate(0, 0, -dt * 180 * acceleration);
				}
				// Enemigo que debe moverse hacia la derecha.
				else if(enemyAIState == GO_RIGHT)
				{
					acceleration += dt;
					if(acceleration > MAX_SPEED)
						acceleration = MAX_SPEED;
					// GO_RIGHT moves along -right, toward the column of points 4, 9 and 14.
					enemyTransform.position = enemyTransform.position - (enemyTransform.right * acceleration) * (dt * speedFactor);
					if(!catchPlayer)
					{
						enemyPos = enemyTransform.position;
						// Último vuelo por el recorrido.
						if(enemyPos.x <= enemyGeneratorScript.generationPointsB[4].x || 
							enemyPos.x <= enemyGeneratorScript.generationPointsB[9].x || 
							enemyPos.x <= enemyGeneratorScript.generationPointsB[14].x)
						{
							if(enemyPos.y == enemyGeneratorScript.generationPointsB[4].y)
								enemyTransform.position = enemyGeneratorScript.generationPointsB[4];
							else if(enemyPos.y == enemyGeneratorScript.generationPointsB[9].y)
								enemyTransform.position = enemyGeneratorScript.generationPointsB[9];
							else if(enemyPos.y == enemyGeneratorScript.generationPointsB[14].y)
								enemyTransform.position = enemyGeneratorScript.generationPointsB[14];
							lastGoDownPoint = enemyTransform.position;
							acceleration = 0;
							enemyAIState = GO_DOWN;
						}
						
						// Disparo del enemigo de Nivel 3.
						if(needNewPlasmaShoot)
							ShootPlasma(dt);
					}
					// Enemigo en busqueda del jugador para chocar contra él.
					else
					{
						if(StageHandler.playerTransform != null)
						{
							if(enemyTransform.position.x - 2 <= StageHandler.playerTransform.position.x && enemyTransform.position.x + 2 >= StageHandler.playerTransform.position.x)
							{
								enemyAIState = GO_DOWN;
								acceleration = 0;
							}
						}
					}
					
					// Movimiento de ruedas del enemigo.
					wheelLxTransform.Rotate(0, 0, dt * 180 * acceleration);
					wheelRxTransform.Rotate(0, 0, dt * 180 * acceleration);
				}
				// Enemigo de nivel 4 que se prende en modo busqueda del jugador para chocar contra él.
				else if(enemyAIState == CHASE_PLAYER)
				{
					if(StageHandler.playerTransform != null && enemyTransform.position.y >= StageHandler.playerTransform.position.y + CHASING_FACTOR)
					{
						Vector3 targetPos = StageHandler.playerTransform.position - enemyTransform.position;
						targetPos.Normalize();
						// rotT ramps to 1 within one second and is never reset, so turning gets
						// sharper over time.
						rotT += dt;
						if(rotT > 1)
							rotT = 1;
						
						float toAngle = GameUtility.ComputeOrientedAngleFast(targetPos, -enemyTransform.up);
						enemyTransform.Rotate(0, 0, toAngle * rotT);
						
						// Starting from the 0.5 set on the hit, acceleration reaches MAX_SPEED
						// after (1.75 - 0.5) / 0.25 = 5 seconds.
						acceleration += dt * 0.25f;
						if(acceleration > MAX_SPEED)
							acceleration = MAX_SPEED;
						enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration) * (dt * speedFactor);
						
						enemyWheelsTransform.Rotate(0, 0, dt * 300);
					}
					else
					{
						acceleration += dt * 0.25f;
						if(acceleration > MAX_SPEED)
							acceleration = MAX_SPEED;
						enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration) * (dt * speedFactor);
						enemyWheelsTransform.Rotate(0, 0, dt * 300);
					}
				}
			}
			// Enemigo afectado por la onda delta.
			else
				enemyTransform.position = enemyTransform.position;
			
			// Si colisiona con alguna posición del PIERCING LASER, entonces, hacer el daño correspondiente.
			if(PlayerHandler.piercingLaserTarget == enemyTransform)
			{
				if(PlayerHandler.applyPiercingLaserDamage)
				{
					// The flag is cleared here, so one laser application damages only this target,
					// once.
					PlayerHandler.applyPiercingLaserDamage = false;
					
					life -= PlayerHandler.piercingLaserDamage;
					
					if(life > 0)
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
						
						Transform reference = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
						reference.parent = enemyTransform.parent;
						Destroy(reference.gameObject, 4.0f);
					}
					else
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
						ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
						
						Vector3 posFX = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
						Transform reference = (Transform) Instantiate(fxEnemyExplodePrefab, posFX, fxEnemyExplodePrefab.rotation);
						reference.parent = enemyTransform.parent;
						Destroy(reference.gameObject, 4.0f);
						
						// Removing the collider and rigidbody stops further triggers. Leaving LIVE
						// also makes OnTriggerEnter ignore anything already queued.
						Destroy(this.collider);
						Destroy(this.rigidbody);
						state = DEAD;
					}
				}
			}
			
			// Validar si el enemigo está fuera de la zona de área de juego.
			if(enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || 
				enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)
			{
				Destroy(this.collider);
				Destroy(this.rigidbody);
				state = DEAD;
			}
		}
		// Enemigo que colisionó con el jugador o con el marco defensivo.
		else if(state == DEAD)
		{
			// Desvanecemos el enemigo volviendolo completamente transparente.
			headColor.a -= dt * 3;
			wheelLxColor.a -= dt * 3;
			wheelRxColor.a -= dt * 3;
			// Reading Renderer.material gives this renderer its own material instance, so the fade
			// does not change other enemies.
			headRenderer.material.color = new Color(headRenderer.material.color.r, headRenderer.material.color.g, headRenderer.material.color.b, headColor.a);
			wheelLxRenderer.material.color = new Color(wheelLxRenderer.material.color.r, wheelLxRenderer.material.color.g, wheelLxRenderer.material.color.b, wheelLxColor.a);
			wheelRxRenderer.material.color = new Color(wheelRxRenderer.material.color.r, wheelRxRenderer.material.color.g, wheelRxRenderer.material.color.b, wheelRxColor.a);
			
			// Una vez desvanecido, se elimina el enemigo.
			if(headColor.a <= 0 && wheelLxColor.a <= 0)
			{
				EnemyGenerator.currentLiveEnemyCount--;
				if(EnemyGenerator.currentLiveEnemyList != null)
					EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_RAIDER] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_RAIDER] - 1;
				Destroy(this.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Método que controla las colisiones del enemigo con el marco defensivo o con un disparo del jugador.
	/// </summary>
	/// <param name='other'>
	/// Objeto con el cual colisionó el enemigo.
	/// </param>
	public virtual void  OnTriggerEnter ( Collider other  ){
		// Si el enemigo está vivo.
		if(state == LIVE)
		{
			// Colisión con disparo del jugador.
			int layer = other.gameObject.layer;
			if(layer == StageHandler.PLAYER_VULCAN || layer == StageHandler.PLAYER_WEAPON ||
				(layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled))
			{
				ShootExtraData shootExtraData = (ShootExtraData) other.GetComponent(typeof(ShootExtraData));
				int damage = 0;
				// Colliders without ShootExtraData are ignored entirely.
				if(shootExtraData != null)
				{
					damage = shootExtraData.damage;
					// A vulcan shot whose id matches the last one that hit is ignored, so one
					// vulcan id deals damage only once.
					if(layer == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId != lastVulcanId)
						lastVulcanId = shootExtraData.vulcanId;
					else if(layer == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId == lastVulcanId)
						return;
				}
				else
					return;
				
				life -= damage;
				if(life > 0)
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					
					if(level == 2)
					{
						// No hace nada especial.
					}
					else if(level == 3)
					{
						// Random.Range with ints excludes the upper bound, giving 1 to 100. With
						// probToShoot = 50 that is a 50% chance per surviving hit. It is 0% for
						// the other levels.
						if(Random.Range(1, 101) <= probToShoot)
							needNewPlasmaShoot = true;
					}
					else if(level == 4)
					{
						// The switch happens only on the first surviving hit. After that, the
						// enemy stays in CHASE_PLAYER until it dies.
						if(enemyAIState != CHASE_PLAYER)
						{
							enemyAIState = CHASE_PLAYER;
							speedFactor = 100;
							acceleration = 0.5f;
						}
					}
					
					Transform reference = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					reference.parent = enemyTransform.parent;
					Destroy(reference.gameObject, 4.0f);
				}
				else
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					
					if(layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else
						ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					
					Vector3 posFX = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform reference = (Transform) Instantiate(fxEnemyExplodePrefab, posFX, fxEnemyExplodePrefab.rotation);
					reference.parent = enemyTransform.parent;
					Destroy(reference.gameObject, 4.0f);
					
					Destroy(this.collider);
					Destroy(this.rigidbody);
					state = DEAD;
				}
			}
			// Colisión con el marco defensivo del nave.
			else if(layer == StageHandler.SHIELD_DEFENSE_LINE)
			{
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				
				// Shield damage is 5, or 7 for level 4. This collision does not change the enemy's
				// state.
				if(level < 4)
					PlayerHandler.shieldLife -= ENEMY_DAMAGE;
				else
					PlayerHandler.shieldLife -= ENEMY_DAMAGE + 2;
				
				if(PlayerHandler.shieldLife < 0)
					PlayerHandler.shieldLife = 0;
				
				Transform reference = (Transform) Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
				reference.parent = enemyTransform.parent;
				
				TextMesh textMesh = (TextMesh) reference.GetComponent(typeof(TextMesh));
				if(level < 4)
					textMesh.text = "-" + ENEMY_DAMAGE + "%";
				else
					textMesh.text = "-" + (ENEMY_DAMAGE + 2) + "%";
				
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}
	
	/// <summary>
	/// Método que controla el disparo de plasma.
	/// </summary>
	/// <param name='dt'>
	/// Delta Time del update, eqivalente a un fps.
	/// </param>
	private void  ShootPlasma ( float dt  ){
		enemyShootTimer += dt;
		// With enemyShootChargeTTL = 1.0, a charge effect appears about every 0.2 s, so roughly
		// five appear before the shot. plasmaChargeTimer is not reset on firing.
		if(enemyShootTimer >= enemyShootChargeTTL)
		{
			AudioManager.PlaySoundFX(AudioManager.ENEMY_SHOOT);
			
			enemyShootTimer = 0;
			needNewPlasmaShoot = false;
			
			// The shot spawns 7 units below in world y, regardless of the enemy's rotation.
			Vector3 posShootPlasma = new Vector3(enemyTransform.position.x, enemyTransform.position.y - 7, enemyTransform.position.z);
			Transform reference = (Transform) Instantiate(plasmaBeamPrefab, posShootPlasma, plasmaBeamPrefab.rotation);
			reference.parent = enemyTransform.parent;
		}
		else
		{
			plasmaChargeTimer += dt;
			if(plasmaChargeTimer >= 0.2f)
			{
				plasmaChargeTimer = 0;
			
				Vector3 posFX = new Vector3(enemyTransform.position.x, enemyTransform.position.y - 3, enemyTransform.position.z);
				Transform reference = (Transform) Instantiate(fxPlasmaChargePrefab, posFX, Random.rotation);
				// The charge effect is parented to the enemy, so it follows it while charging.
				reference.parent = enemyTransform;
			}
		}
	}
	
	/// <summary>
	/// Método que define el efecto de reverberación del enemigo (aparición).
	/// </summary>
	/// <param name='dt'>
	/// Delta Time del update, equivalente a un fps.
	/// </param>
	private void  Bounce ( float dt  ){
		bounceT += dt;
		if(bounceT < 1)
		{
			float x = P1_BOUNCE * bounceT;
			float y = P2_BOUNCE;
			// For example, at t = 1/6 the scale is 625 * (5/6) + 600 ≈ 1120.8. At t = 0 and t =
			// 1/3 it is back to 600.
			float scale = Mathf.Cos(x + y) * (MAX_SCALE * (1 - bounceT));
			if(scale < 0)
				scale = -scale;
			scale = scale + DEFAULT_SCALE;
			tmpVec.x = scale;
			tmpVec.y = scale;
			// Only x and y bounce. Depth stays at DEFAULT_SCALE.
			tmpVec.z = DEFAULT_SCALE;
			enemyTransform.localScale = tmpVec;
		}
		else
		{
			// The entrance lasts one second of clamped dt. After it, the scale is restored exactly
			// and the enemy goes LIVE.
			bounceT = 0;
			tmpVec.x = DEFAULT_SCALE;
			tmpVec.y = DEFAULT_SCALE;
			tmpVec.z = DEFAULT_SCALE;
			enemyTransform.localScale = tmpVec;
			this.gameObject.tag = "Untagged";
			state = LIVE;
		}
	}
}
