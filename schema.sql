-- Schema of a new YODA database on MariaDB: every table that the jobs read, as the code's
-- CREATE statements make them (LibSQL_YODA.cs, YodaBelveRaSQL.cs), with GROUPE off.
-- t_codezone is left to the program, which creates and seeds it on the first SELTARIX card.
-- The id column is the one LibSQL.CreateTableBegin('X') gives for MySQL/MariaDB.
CREATE TABLE IF NOT EXISTS `t_societes` (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `nom` VARCHAR(64) NOT NULL, `website` VARCHAR(64), `activite` VARCHAR(128), `ca` VARCHAR(16), `effectif` VARCHAR(16),
  `status` VARCHAR(16), `dernierRV` DATE, `prochainRV` DATE, `adresse` VARCHAR(128) NOT NULL, `cp` VARCHAR(16),
  `ville` VARCHAR(48) NOT NULL, `Pays` VARCHAR(48), `documents` VARCHAR(128) NOT NULL,
  `Latitude` VARCHAR(48), `Longitude` VARCHAR(48), `Opened` VARCHAR(48));
CREATE TABLE IF NOT EXISTS `t_contacts` (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `nom` VARCHAR(48) NOT NULL, `prenom` VARCHAR(48) NOT NULL, `poste` VARCHAR(48) NOT NULL, `mail` VARCHAR(64) NOT NULL,
  `tel1` VARCHAR(24), `tel2` VARCHAR(24), `listes` VARCHAR(24), `id_societe` INTEGER);
CREATE TABLE IF NOT EXISTS `t_actions` (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY, `id_societe` INTEGER, `texte` TEXT);
CREATE TABLE IF NOT EXISTS `t_documents` (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `nom` VARCHAR(45), `creation` DATE, `description` VARCHAR(80));
CREATE TABLE IF NOT EXISTS `t_custom` (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `champ0` VARCHAR(255), `champ1` VARCHAR(255), `champ2` VARCHAR(255), `champ3` VARCHAR(255), `champ4` VARCHAR(255),
  `champ5` VARCHAR(255), `champ6` VARCHAR(255), `champ7` VARCHAR(255), `champ8` VARCHAR(255), `champ9` VARCHAR(255),
  `champ10` VARCHAR(255), `champ11` VARCHAR(255), `champ12` VARCHAR(255), `champ13` VARCHAR(255), `champ14` VARCHAR(255),
  `champ15` VARCHAR(255), `champ16` VARCHAR(255), `champ17` VARCHAR(255), `champ18` VARCHAR(255), `champ19` VARCHAR(255),
  `champ20` VARCHAR(255));
CREATE TABLE IF NOT EXISTS t_ventes (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_societe INTEGER, type VARCHAR(32), devis DATE, debut DATE, fin DATE, estimation DOUBLE, montant DOUBLE, reel DOUBLE,
  commentaire TEXT);
CREATE TABLE IF NOT EXISTS t_bank (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  jour DATE, montant DOUBLE, societe VARCHAR(220), vente VARCHAR(48), payzen VARCHAR(48));
CREATE TABLE IF NOT EXISTS t_expenses (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  jour DATE, montant DOUBLE, societe VARCHAR(220), vente VARCHAR(48), payzen VARCHAR(48));
CREATE TABLE IF NOT EXISTS t_kanban (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DateCreation DATE, Societe VARCHAR(48), Tache VARCHAR(220), Statut VARCHAR(48), Developpeur VARCHAR(48));
CREATE TABLE IF NOT EXISTS t_licences (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(32), Options INTEGER, DateDebut DATE, DateFin DATE, idSociete INTEGER, Serial INTEGER, Comment VARCHAR(48));
CREATE TABLE IF NOT EXISTS `t_todo` (`id` INTEGER, `texte` TEXT);
CREATE TABLE IF NOT EXISTS t_cash (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_societe INTEGER, famille VARCHAR(64), reference VARCHAR(64), PUV DOUBLE, quantite DOUBLE, jour DATE);
CREATE TABLE IF NOT EXISTS t_produits (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY, id_societe INTEGER, produit VARCHAR(48));
CREATE TABLE IF NOT EXISTS t_utilises (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY, id_societe INTEGER, utilise VARCHAR(48));
CREATE TABLE IF NOT EXISTS t_achats (`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY, id_societe INTEGER, achat VARCHAR(48));
