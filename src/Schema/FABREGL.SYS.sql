CREATE TABLE country (countid INTEGER PRIMARY KEY, countcode TEXT COLLATE NOCASE, countnamefr TEXT COLLATE NOCASE, countnamenl TEXT COLLATE NOCASE);
CREATE TABLE items_chapters (chapid INTEGER PRIMARY KEY, chaptype INTEGER DEFAULT 0, chapcode TEXT COLLATE NOCASE, chapnamefr TEXT COLLATE NOCASE, chapnamenl TEXT COLLATE NOCASE, chaptypeid INT);
CREATE TABLE items_classes (clasid INT PRIMARY KEY, clastype INTEGER DEFAULT 0, clascode TEXT COLLATE NOCASE, clasnamefr TEXT COLLATE NOCASE, clasnamenl TEXT COLLATE NOCASE);
CREATE TABLE provinces (provid INTEGER PRIMARY KEY, provnamefr TEXT COLLATE NOCASE, provnamenl TEXT COLLATE NOCASE, provlangreg INTEGER DEFAULT 0);
CREATE TABLE dioceses (diocid INTEGER PRIMARY KEY, diocnamefr TEXT COLLATE NOCASE, diocnamenl TEXT COLLATE NOCASE);
CREATE TABLE arrondissements (arroid INTEGER PRIMARY KEY, arronamefr TEXT COLLATE NOCASE, arronamenl TEXT COLLATE NOCASE);
CREATE TABLE communes (commid INTEGER PRIMARY KEY, commnamefr TEXT COLLATE NOCASE, commnamenl TEXT COLLATE NOCASE);
CREATE TABLE roles (roleid INTEGER PRIMARY KEY, rolefr TEXT COLLATE NOCASE, rolenl TEXT COLLATE NOCASE, roletype INTEGER DEFAULT 0);
CREATE TABLE titres (titrid INTEGER PRIMARY KEY, titrnamefr TEXT COLLATE NOCASE, titrnamenl TEXT COLLATE NOCASE);
CREATE TABLE custrubriques (rubrid INTEGER PRIMARY KEY, rubrtype INTEGER DEFAULT 0, rubrnamefr TEXT COLLATE NOCASE, rubrnamenl TEXT COLLATE NOCASE);
CREATE TABLE custactivites (actiid INTEGER PRIMARY KEY, actirubtype INTEGER DEFAULT 0, actinamefr TEXT COLLATE NOCASE, actinamenl TEXT COLLATE NOCASE);
CREATE TABLE combo (combotitre TEXT COLLATE NOCASE, comboordre INTEGER DEFAULT 0, comboitemfr TEXT COLLATE NOCASE, comboitemnl TEXT COLLATE NOCASE);
INSERT INTO country (countid,countcode,countnamefr,countnamenl) VALUES
(1,'BE','Belgique','België'),
(2,'FR','France','Frankrijk'),
(3,'NL','Pays-Bas','Nederland'),
(4,'LU','Luxembourg','Luxemburg'),
(5,'DE','Allemagne','Duitsland');
INSERT INTO items_chapters (chapid,chaptype,chapcode,chapnamefr,chapnamenl,chaptypeid) VALUES
(1,101,'11','11 - Recettes ordinaires','11 - Gewone ontvangsten',1),
(2,101,'12','12 - Recettes extraordinaires','12 - Buitengewone ontvangsten',2),
(3,102,'21','21 - Dépenses arrêtées par l''évêque','21 - Uitgaven vastgesteld door de bisschop',3),
(4,102,'22','22 - Dépenses ordinaires','22 - Gewone uitgaven',4),
(5,102,'23','23 - Dépenses extraordinaires','23 - Buitengewone uitgaven',5);
INSERT INTO items_classes (clasid,clastype,clascode,clasnamefr,clasnamenl) VALUES
(1,101,'110','Recettes ordinaires','Gewone ontvangsten'),
(2,101,'120','Recettes extraordinaires','Buitengewone ontvangsten'),
(3,102,'210','Objets de consommation','Verbruiksartikelen'),
(4,102,'211','Entretien et achat du mobilier','Onderhoud en aankoop van meubilair'),
(5,102,'212','Traitements','Wedden'),
(6,102,'220','Entretien et réparations','Onderhoud en herstellingen'),
(7,102,'221','Suppléments, indemnités et remises','Supplementen, vergoedingen en afdrachten'),
(8,102,'222','Frais d''administration et autres dépenses ordinaires','Administratiekosten en andere gewone uitgaven'),
(9,102,'230','Dépenses extraordinaires','Buitengewone uitgaven');
INSERT INTO provinces (provid,provnamefr,provnamenl,provlangreg) VALUES
(1,'Anvers','Antwerpen',3),
(2,'Brabant flamand','Vlaams-Brabant',3),
(3,'Brabant wallon','Waals-Brabant',1),
(4,'Bruxelles-Capitale','Brussel-Hoofdstad',2),
(5,'Flandre occidentale','West-Vlaanderen',3),
(6,'Flandre orientale','Oost-Vlaanderen',3),
(7,'Hainaut','Henegouwen',1),
(8,'Liège','Luik',1),
(9,'Limbourg','Limburg',3),
(10,'Luxembourg','Luxemburg',1),
(11,'Namur','Namen',1);
INSERT INTO dioceses (diocid,diocnamefr,diocnamenl) VALUES
(1,'Anvers','Antwerpen'),
(2,'Bruges','Brugge'),
(3,'Malines-Bruxelles - Bruxelles','Mechelen-Brussel - Brussel'),
(4,'Gand','Gent'),
(5,'Hasselt','Hasselt'),
(6,'Liège','Luik'),
(7,'Namur','Namen'),
(8,'Malines-Bruxelles - Brabant flamand','Mechelen-Brussel - Vlaams-Brabant'),
(9,'Tournai','Doornik'),
(10,'Liège - Communauté germanophone','Luik - Duitstalige Gemeenschap'),
(11,'Malines-Bruxelles - Brabant wallon','Mechelen-Brussel - Waals-Brabant');
INSERT INTO arrondissements (arroid,arronamefr,arronamenl) VALUES
(1,'Namur','Namen'),
(2,'Dinant','Dinant'),
(3,'Philippeville','Philippeville'),
(4,'Liège','Luik'),
(5,'Huy','Hoei'),
(6,'Verviers','Verviers'),
(7,'Nivelles','Nijvel'),
(8,'Bruxelles-Capitale','Brussel-Hoofdstad');
INSERT INTO communes (commid,commnamefr,commnamenl) VALUES
(1,'Namur','Namen'),
(2,'Andenne','Andenne'),
(3,'Gembloux','Gembloers'),
(4,'Dinant','Dinant'),
(5,'Ciney','Ciney'),
(6,'Philippeville','Philippeville');
INSERT INTO roles (roleid,rolefr,rolenl,roletype) VALUES
(1,'Président','Voorzitter',3),
(2,'Secrétaire','Secretaris',4),
(3,'Trésorier','Penningmeester',7),
(4,'Bourgmestre','Burgemeester',1),
(5,'Directeur général','Algemeen directeur',2),
(6,'Curé','Pastoor',8),
(7,'Échevin délégué','Afgevaardigd schepen',5),
(8,'Bourgmestre f.f.','Waarnemend burgemeester',6),
(9,'Membre','Lid',0);
INSERT INTO titres (titrid,titrnamefr,titrnamenl) VALUES
(1,'Monsieur','De heer'),
(2,'Madame','Mevrouw'),
(3,'Abbé','E.H.'),
(4,'Chanoine','Kanunnik');
INSERT INTO custrubriques (rubrid,rubrtype,rubrnamefr,rubrnamenl) VALUES
(1,1,'Entreprises et fournisseurs','Ondernemingen en leveranciers'),
(2,2,'Pouvoirs publics','Overheden'),
(3,3,'Particuliers','Particulieren');
INSERT INTO custactivites (actiid,actirubtype,actinamefr,actinamenl) VALUES
(1,1,'Architecte','Architect'),
(2,1,'Menuiserie','Schrijnwerkerij'),
(3,1,'Toiture','Dakwerken'),
(4,1,'Électricité','Elektriciteit'),
(5,1,'Chauffage','Verwarming'),
(6,1,'Sanitaire','Sanitair'),
(7,1,'Peinture','Schilderwerk'),
(8,1,'Maçonnerie','Metselwerk'),
(9,1,'Orgues','Orgels'),
(10,1,'Cloches','Klokken'),
(11,1,'Horlogerie','Uurwerken'),
(12,1,'Orfèvrerie','Edelsmeedkunst'),
(13,1,'Ornements et linge','Gewaden en linnen'),
(14,1,'Fleurs','Bloemen'),
(15,1,'Nettoyage','Schoonmaak'),
(16,1,'Assurances','Verzekeringen'),
(17,1,'Banque','Bank'),
(18,1,'Fournitures de bureau','Kantoorbenodigdheden'),
(19,1,'Vitraux','Glasramen'),
(20,2,'Commune','Gemeente'),
(21,2,'Évêché','Bisdom'),
(22,3,'Particulier','Particulier');
INSERT INTO combo (combotitre,comboordre,comboitemfr,comboitemnl) VALUES
('fiches281',0,'Aucune','Geen'),
('fiches281',1,'281.10','281.10'),
('fiches281',2,'281.20','281.20'),
('fiches281',3,'281.50','281.50');
