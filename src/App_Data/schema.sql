CREATE DATABASE IF NOT EXISTS auditionbuilder;
CREATE USER IF NOT EXISTS talents@localhost IDENTIFIED BY 'talents';
GRANT ALL ON auditionbuilder.* TO talents@localhost;
USE auditionbuilder;
CREATE TABLE IF NOT EXISTS videos (user_id INT, video_title VARCHAR(255), video_path VARCHAR(255));
CREATE TABLE IF NOT EXISTS audios (user_id INT, audio_title VARCHAR(255), audio_path VARCHAR(255));
CREATE TABLE IF NOT EXISTS photos (user_id INT, photo_path VARCHAR(255));
